/*
 * Shows values of the given enum type as the text "Yes" or "No". ConvertTo returns "Yes" only when
 * the value converts to true, and ConvertFrom maps the exact text "Yes" to true and anything else
 * to false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DorriLor.help.ui.property
{
    public class YesNoConverter : EnumConverter
    {
        private Type m_type;
        
        public YesNoConverter(Type type) : base(type)
        {
            m_type = type;
        }
        
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType) 
        {
            if(value != null)
            {
                try
                {
                    // Values that Convert.ToBoolean rejects end as "No".
                    bool b =  Convert.ToBoolean(value);
                    if (b == true) return "Yes";
                }catch(Exception){}
            }

            return "No";
        }
        
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value.Equals("Yes")) return true;
            else return false;
        }
    }
}
