/*
 * Turns a type string and a list of data values into CODE128 barcode tags, each carrying its
 * rendered image. BarcodeLabelCreaterHelper.ToBarcodeLabelList turns the type and data into label
 * strings. One configured encoder then renders each label, and each tag records its position and
 * the total count. Null is returned if the type, the data or the resulting label list is empty.
 */
using System.Collections.Generic;
using System.Drawing;
using BarcodeLib;

namespace WMDSReportLib.core.barcode.help
{
    public class BarcodeTagHelper
    {

        /// <summary>
        /// Encodes each label string as a CODE128 image, 500 by 90 pixels, with no printed text.
        /// Returns null for empty input.
        /// </summary>
        public static List<BarcodeTag> GetBarcodeTagImageList(string typeString, List<string> dataList)
        {
            if (string.IsNullOrEmpty(typeString))
            {
                return null;
            }
            if (dataList == null || dataList.Count == 0)
            {
                return null;
            }

            List<string> bcLabelList = BarcodeLabelCreaterHelper.ToBarcodeLabelList(typeString, dataList);
            // The label helper can yield nothing even for non-empty data, so its result is checked
            // before any image is encoded.
            if (bcLabelList == null || bcLabelList.Count == 0)
            {
                return null;
            }

            List<BarcodeTag> retList = new List<BarcodeTag>();
            // One encoder instance is reused for every label.
            Barcode barcode = new Barcode();
            barcode.Alignment = AlignmentPositions.CENTER;
            barcode.IncludeLabel = false;
            barcode.LabelPosition = LabelPositions.BOTTOMCENTER;

            // 準備
            int height = 90;
            int width = 500;
            TYPE type = TYPE.CODE128;
            int bcCount = bcLabelList.Count;
            int bcLabelIndex = 0;
            // 生成
            foreach (string sD in bcLabelList)
            {
                BarcodeTag tag = new BarcodeTag();
                // With three labels every tag gets TagCount 3, and TagIndex runs 0, 1, 2 in list
                // order.
                tag.TagCount = bcCount;
                tag.TagIndex = bcLabelIndex;
                tag.Barcode = sD;
                tag.BarcodeType = type;
                // The tag takes this flag from the encoder, so it reports false, matching images
                // drawn without text.
                tag.IncludeLabel = barcode.IncludeLabel;
                tag.BarcodeImage = barcode.Encode(type, sD, Color.Black, Color.White, width, height);
                retList.Add(tag);
                bcLabelIndex++;

            }

            return retList;
        }
    }
}
