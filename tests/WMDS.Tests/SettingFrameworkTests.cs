/*
 * Tests the XML setting framework and the byte-array framing helpers against one temporary folder
 * shared by the whole class. PlainSetting and SecretSetting are minimal settings saved into
 * Folder: the first has attribute defaults and the second is encrypted. The tests check defaults,
 * the singleton, and save and reload. They also cover the SettingUpdated event and its hand-over
 * to a successor instance, language file naming, and a fixed-length frame head written and read
 * back.
 */
using System;
using System.IO;
using DorriLor.commons.help.data.trans.array;
using DorriLor.commons.help.file.attribut;
using DorriLor.commons.help.file.setting;
using DorriLor.commons.type;
using Xunit;

namespace WMDS.Tests
{
    public class SettingFrameworkTests
    {
        /// <summary>
        /// Static, so every setting class and test here uses the same folder, unique to the run.
        /// </summary>
        public static string Folder = Path.Combine(Path.GetTempPath(), "wmds_setting_" + Guid.NewGuid().ToString("N"));

        public class PlainSetting : AbstractXMLSetting<PlainSetting>
        {
            /// <summary>
            /// Setting the path in the constructor puts the singleton and every new instance into
            /// Folder.
            /// </summary>
            public PlainSetting() { SetFilePath(Folder); }
            [DefaultValueEx("WMDS")] public string Name { get; set; }
            [DefaultValueEx(4669)] public int Port { get; set; }
            [DefaultValueEx(WiFiSecurityType.WPA2_Personal)] public WiFiSecurityType Security { get; set; }
        }

        public class SecretSetting : AbstractXMLSetting<SecretSetting>
        {
            /// <summary>
            /// Every instance is marked Encrypted, both the one that saves and the one built only
            /// to reload.
            /// </summary>
            public SecretSetting() { SetFilePath(Folder); Encrypted = true; }
            public string Password { get; set; }
        }

        [Fact]
        public void DefaultsThenSavedAndLoadedBackPlainAndEncrypted()
        {
            PlainSetting setting = PlainSetting.GetInstance();
            // GetInstance called through the derived type and through the generic base returns the
            // same singleton.
            Assert.Same(setting, AbstractXMLSetting<PlainSetting>.GetInstance());
            Assert.Equal("WMDS", setting.Name);
            Assert.Equal(4669, setting.Port);
            Assert.Equal(WiFiSecurityType.WPA2_Personal, setting.Security);

            setting.Port = 5000;
            setting.Save(false);
            // The file is named after the class and holds each property as an element.
            string xml = File.ReadAllText(Path.Combine(Folder, "PlainSetting.xml"));
            Assert.Contains("<Port>5000</Port>", xml);
            // The Encrypted flag itself is not written to the file.
            Assert.DoesNotContain("Encrypted", xml);
            PlainSetting loaded = new PlainSetting();
            Assert.True(loaded.ReLoad());
            Assert.Equal(5000, loaded.Port);

            SecretSetting secret = SecretSetting.GetInstance();
            secret.Password = "pa55word";
            secret.Save(false);
            // The saved file must not contain the password as plain text, yet a new instance
            // reloads it intact.
            Assert.DoesNotContain("pa55word", File.ReadAllText(Path.Combine(Folder, "SecretSetting.xml")));
            SecretSetting secretLoaded = new SecretSetting();
            Assert.True(secretLoaded.ReLoad());
            Assert.Equal("pa55word", secretLoaded.Password);
        }

        [Fact]
        public void SettingUpdatedOnlyWhenAsked()
        {
            PlainSetting setting = PlainSetting.NewInstance(true);
            int raised = 0;
            object lastSender = null;
            setting.SettingUpdated += (sender, e) => { lastSender = sender; raised++; };
            // A separate file name keeps these saves out of PlainSetting.xml, which the first test
            // reads back.
            setting.SetFileName("Events");
            // Save(false) writes without raising SettingUpdated, while SaveEx(true) raises it once
            // with the setting as sender.
            setting.Save(false);
            Assert.Equal(0, raised);
            setting.SaveEx(true);
            Assert.Equal(1, raised);
            Assert.Same(setting, lastSender);

            PlainSetting successor = PlainSetting.NewInstance(false);
            // The successor takes over the handlers subscribed on the first instance, so its
            // Save(true) calls the same handler with itself as sender, bringing the count to 2.
            successor.UpdateEventForm(setting);
            successor.SetFileName("Events2");
            successor.Save(true);
            Assert.Equal(2, raised);
            Assert.Same(successor, lastSender);
        }

        [Fact]
        public void LanguageFileNamesAndFiles()
        {
            Assert.Equal("English", LanguageHelper.GetSimplifyLanguageFileName(LanguageHelper.GetDefaultCultureEnglishName()));
            // Two names sharing a prefix must still map to different file names.
            Assert.NotEqual(LanguageHelper.GetSimplifyLanguageFileName("Chinese (Traditional)"),
                LanguageHelper.GetSimplifyLanguageFileName("Chinese (Traditional) Legacy"));
            string folder = Path.Combine(Folder, "Language");
            PlainSetting language = PlainSetting.NewInstance(true);
            language.SetFilePath(folder);
            language.SetFileName(LanguageHelper.GetSimplifyLanguageFileName("Japanese"));
            // Any setting saved under the simplified file name counts as a language file: it is
            // listed by its English name and can be deleted by it.
            language.Save(false);
            Assert.Equal(new[] { "Japanese" }, LanguageHelper.GetExistLanguageEnglishNameList(folder));
            Assert.True(LanguageHelper.DeleteLanguageFile(folder, "Japanese"));
            Assert.Empty(LanguageHelper.GetExistLanguageEnglishNameList(folder));
        }

        [Fact]
        public void FrameHeadHasItsFixedLengthAndReadsBack()
        {
            var write = new ByteArrayWriteData();
            write.Write("WHB");
            // Zero and -1 are included so that zero and the sign both survive the round trip.
            foreach (int value in new[] { 3, 123456, 0, -1 }) write.Write(value);
            write.Write("WHE");
            byte[] head = write.ToArray();
            // The head length is fixed at 46 bytes for these values.
            Assert.Equal(46, head.Length);

            var read = new ByteArrayReadData(head);
            // Reads must follow the write order exactly.
            Assert.Equal("WHB", read.ReadString());
            Assert.Equal(3, read.ReadInt());
            Assert.Equal(123456, read.ReadInt());
            Assert.Equal(0, read.ReadInt());
            Assert.Equal(-1, read.ReadInt());
            Assert.Equal("WHE", read.ReadString());
            // A malformed five-byte buffer must make ReadString throw rather than return a string.
            Assert.ThrowsAny<Exception>(() => new ByteArrayReadData(new byte[] { 9, 0, 0, 0, 1 }).ReadString());
        }
    }
}
