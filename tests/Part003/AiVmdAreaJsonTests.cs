using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The adam.cgi "preference" array that the AI pages read into AI_VMDAreaJsonData (the VMD
    /// area page, line count, occupancy, best shot, action schedule): one record a preference,
    /// keyed by prefName, the bytes given as UTF-16 the way the pages build them.
    /// </summary>
    public class AiVmdAreaJsonTests
    {
        private static List<AI_VMDAreaJsonData> Read(string json)
        {
            using (var ms = new MemoryStream(Encoding.Unicode.GetBytes(json)))
            {
                return (List<AI_VMDAreaJsonData>)new DataContractJsonSerializer(typeof(List<AI_VMDAreaJsonData>)).ReadObject(ms);
            }
        }

        [Fact]
        public void PreferenceArrayReadsIntoRecordsByName()
        {
            var list = Read("[{\"prefName\":\"C1_DetFig_Human\",\"prefType\":\"String\",\"defaultValue\":\"1\",\"value\":\"0\"},"
                + "{\"prefName\":\"C1_area1\",\"prefType\":\"String\",\"defaultValue\":\"\",\"value\":\"{x:10,y:20}\"}]");

            Assert.Equal(2, list.Count);
            Assert.Equal("C1_DetFig_Human", list[0].prefName);
            Assert.Equal("String", list[0].prefType);
            Assert.Equal("1", list[0].defaultValue);
            Assert.Equal("0", list[0].value);
            Assert.Equal("{x:10,y:20}", list[1].value);
        }

        [Fact]
        public void MissingMembersStayNullAndUnknownOnesAreIgnored()
        {
            var list = Read("[{\"prefName\":\"line1\",\"extra\":5}]");

            Assert.Equal("line1", Assert.Single(list).prefName);
            Assert.Null(list[0].value);
            Assert.Null(list[0].defaultValue);
        }
    }
}
