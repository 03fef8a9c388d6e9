/*
 * Checks the converter that TypeDescriptor finds for SAItemType. A member shows as its description
 * text and converts back from that text or from its own name. A value outside the enum shows as
 * its number.
 */
using System.ComponentModel;
using Xunit;

namespace SAModEditor.Tests
{
    public class ConverterTests
    {
        [Fact]
        public void EnumConverterMapsDescriptionsAndNames()
        {
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(SAItemType));

            Assert.Equal("防具", converter.ConvertToString(SAItemType.SAIT_ARMOUR));
            Assert.Equal(SAItemType.SAIT_ARMOUR, converter.ConvertFromString("防具"));
            Assert.Equal(SAItemType.SAIT_OTHER, converter.ConvertFromString("SAIT_OTHER"));
            Assert.Equal("99", converter.ConvertToString((SAItemType)99));
        }
    }
}
