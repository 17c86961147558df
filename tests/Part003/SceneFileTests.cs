/*
 * Drives the scene presets file through XmlHelper inside a fresh temporary folder. The first
 * ReadOrWriteXml call must write the default presets: format "004", with a Human entry first that
 * includes a Black_white picture setting. WriteXml then saves two edits, and a second
 * ReadOrWriteXml call must return them.
 */
using System.IO;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The scene presets file (Xml/SceneFileAllData) through XmlHelper: made from the defaults when
    /// missing, then saved and read back.
    /// </summary>
    public class SceneFileTests
    {
        [Fact]
        public void SceneFileIsMadeSavedAndReadBack()
        {
            // Selects the camera type through the shared helper before any XmlHelper call.
            CoreTablesTests.UseCurrentCamera(CameraTypeT.AI_X_Camera);
            // A random folder name means the file cannot exist yet, so the first read has to take
            // the create path.
            string dir = Path.Combine(Path.GetTempPath(), "SceneFileTests_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                bool ok;
                // The result is cast with as, so an object of another type would come back null
                // and fail at the next access.
                var made = XmlHelper.ReadOrWriteXml<SceneFileAllData>(dir, "SceneFile.xml", CoreTablesTests.CurrentMac, out ok) as SceneFileAllData;
                Assert.True(ok);
                Assert.True(File.Exists(Path.Combine(dir, "SceneFile.xml")));
                Assert.Equal("004", made.XMLFormatVersion);
                SceneFileData human = made.SceneFiles[0];
                Assert.Equal(SceneTargetT.Human, human.SceneTarget);
                Assert.Contains(human.PictureAdjustData, p => p.SetDataParamString == "Black_white");

                // One enum edit and one string edit inside list element 0, so the round trip
                // covers both kinds of value.
                human.ScenePlace = ScenePlaceT.Outdoor;
                human.PictureAdjustData[0].SetDataValueString = "7";
                Assert.True(XmlHelper.WriteXml(dir, "SceneFile.xml", made, CoreTablesTests.CurrentMac));

                // The file exists now, so this call reads it back instead of writing defaults.
                var read = XmlHelper.ReadOrWriteXml<SceneFileAllData>(dir, "SceneFile.xml", CoreTablesTests.CurrentMac, out ok) as SceneFileAllData;
                Assert.True(ok);
                Assert.Equal(made.SceneFiles.Count, read.SceneFiles.Count);
                Assert.Equal(ScenePlaceT.Outdoor, read.SceneFiles[0].ScenePlace);
                Assert.Equal(human.PictureAdjustData[0].SetDataParamString, read.SceneFiles[0].PictureAdjustData[0].SetDataParamString);
                Assert.Equal("7", read.SceneFiles[0].PictureAdjustData[0].SetDataValueString);
                // Assert.Equal on two collections compares them element by element.
                Assert.Equal(human.SupportImageModeList, read.SceneFiles[0].SupportImageModeList);
            }
            finally
            {
                // The finally block removes the folder and its file even when an assertion fails.
                Directory.Delete(dir, true);
            }
        }
    }
}
