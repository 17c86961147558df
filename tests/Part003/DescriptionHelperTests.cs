using System.ComponentModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Xunit;

namespace Tests.Part003
{
    public class DescriptionHelperTests
    {
        [Fact]
        public void EnumFieldsMapToTheirAttributesByFieldAndByValue()
        {
            // By field: the image-ratio tokens and the adam.cgi method token PageSwitch sends.
            var ratios = DescriptionHelper.GetEnumFiledDescription<ImageRatioT, DescriptionAttribute>();
            Assert.Equal("16_9", ratios[ImageRatioT.Ratio16_9].Description);
            Assert.Equal("4_3", ratios[ImageRatioT.Ratio4_3].Description);
            var methods = DescriptionHelper.GetEnumFiledDescription<ExpandAppMethodType, DescriptionAttribute>();
            Assert.Equal("{{appMethod:POST}", methods[ExpandAppMethodType.AppMethodPost].Description);

            // By value: the camera values of a CGI list, keyed by the enum's integer value.
            var formats = DescriptionHelper.GetEnumFiledDescriptionByType<EnumAttribute>(typeof(TimeFormatT));
            Assert.Equal(5, formats.Count);
            Assert.Equal("1", formats[(int)TimeFormatT.TimeFormat_1].Value);
            Assert.Equal("5", formats[(int)TimeFormatT.TimeFormat_5].Value);

            // A member without the attribute gives none.
            Assert.Null(DescriptionHelper.GetMemberDescription<EnumAttribute>(typeof(ImageRatioT).GetField("Ratio16_9")));
        }
    }
}
