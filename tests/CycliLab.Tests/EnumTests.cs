/*
 * Checks that EnumHelper maps every GraphFileExtension member back from its description text or
 * its member name, and that text matching neither raises ArgumentException.
 */
using System.ComponentModel;
using Entities.Enums;
using Xunit;

namespace CycliLab.Tests
{
    public class EnumTests
    {
        [Fact]
        public void DescriptionAndMemberNameBothFindTheMember()
        {
            foreach (GraphFileExtension value in Enum.GetValues(typeof(GraphFileExtension)))
            {
                string text = EnumHelper.GetEnumDescription(value);
                Assert.Equal(value, EnumHelper.GetEnumValueFromDescriptionWithType(typeof(GraphFileExtension), text));
                // The member name must resolve as well, not only the description.
                Assert.Equal(value, EnumHelper.GetEnumValueFromDescriptionWithType(typeof(GraphFileExtension), value.ToString()));
            }
            Assert.Throws<ArgumentException>(() => EnumHelper.GetEnumValueFromDescriptionWithType(typeof(GraphFileExtension), "no such text"));
        }
    }
}
