using System;
using System.IO;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// FaceCameraTypeInfo.xml, the face best-shot page's per-mode settings, read through
    /// XmlHelper.ReadOrWriteXml as the page reads it: a missing or broken file gives the defaults
    /// (format "001", a match count of 5 for both modes) and writes them; a written file reads
    /// back the same.
    /// </summary>
    public class FaceCameraTypeInfoTests
    {
        private static FaceCameraTypeInfoData Read(string dir, out bool ok)
        {
            return XmlHelper.ReadOrWriteXml<FaceCameraTypeInfoData>(dir, "FaceCameraTypeInfo.xml", "00-80-45-00-00-01", out ok) as FaceCameraTypeInfoData;
        }

        private static void AssertDefaults(FaceCameraTypeInfoData data)
        {
            Assert.Equal("001", data.XMLFormatVersion);
            Assert.Equal(new[] { true, false }, data.FaceCameraTypeInfoDatas.Select(d => d.IsHighPrecisionMode));
            Assert.All(data.FaceCameraTypeInfoDatas, d => Assert.Equal("5", d.SettingData.Single(v => v.SetDataParamString == "MatchCount").SetDataValueString));
        }

        [Fact]
        public void MissingOrBrokenFileGivesTheDefaultsAndWritesThem()
        {
            string dir = Path.Combine(Path.GetTempPath(), "faceinfo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                AssertDefaults(Read(dir, out bool written));
                Assert.True(written);

                // What was written reads back the same.
                AssertDefaults(Read(dir, out bool read));
                Assert.True(read);

                File.WriteAllText(Path.Combine(dir, "FaceCameraTypeInfo.xml"), "<broken");
                AssertDefaults(Read(dir, out _));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
