/*
 * Checks XmlSerialization on RolloInputParameterType, and the description-based conversions of
 * RolloEnums that turn enum members into the texts exchanged with the host and back.
 */
using System.IO;
using RolloLib;
using Xunit;
using static RolloLib.RolloEnums;

namespace BackEnd.Tests
{
    public class RolloLibTests
    {
        [Fact]
        public void InputParameterRoundTripsThroughXmlFile()
        {
            var file = Path.GetTempFileName();
            var input = new RolloInputParameterType { Action = RolloAction.Copy, HeaderID = "H1", ShutterType = RolloShutterType.Outside };
            input.ElementList.Add(new ElementType { Index = 1, Width = 800, Height = 1200, OperationSide = RolloOperationSideQuavitec.Left });
            input.ElementList.Add(new ElementType { Index = 2, Width = 900, Height = 1300, OperationSide = RolloOperationSideQuavitec.Right, AxleContinuous = true });

            XmlSerialization.Serialize<RolloInputParameterType>(file, input);
            var back = XmlSerialization.Deserialize<RolloInputParameterType>(file);

            Assert.Equal(RolloAction.Copy, back.Action);
            Assert.Equal("H1", back.HeaderID);
            Assert.Equal(RolloShutterType.Outside, back.ShutterType);
            Assert.Equal(2, back.ElementList.Count);
            Assert.Equal(900, back.ElementList[1].Width);
            Assert.Equal(RolloOperationSideQuavitec.Right, back.ElementList[1].OperationSide);
            Assert.True(back.ElementList[1].AxleContinuous);
            // A missing file gives null rather than an exception.
            Assert.Null(XmlSerialization.Deserialize<RolloInputParameterType>(file + ".missing"));
        }

        [Fact]
        public void DescriptionsAreTheTextsExchangedWithTheHost()
        {
            Assert.Equal("FRONT", RolloShutterType.Outside.GetDescription());
            // Undefined has an empty description.
            Assert.Equal("", RolloShutterType.Undefined.GetDescription());
            Assert.Equal(RolloShutterType.Top, "TOP".GetValueFromDescription<RolloShutterType>());
            Assert.Equal("LD", RolloOperationSideAlnotro.CoupledOnLeftSide.GetDescription());
            Assert.Equal(RolloOperationSideAlnotro.Right, "R".GetValueFromDescription<RolloOperationSideAlnotro>());
            // Lookup goes by description only. The member name Right does not match, and an
            // unknown text such as SIDE gives Undefined instead of throwing.
            Assert.Equal(RolloOperationSideAlnotro.Undefined, "Right".GetValueFromDescription<RolloOperationSideAlnotro>());
            Assert.Equal(RolloShutterType.Undefined, "SIDE".GetValueFromDescription<RolloShutterType>());
        }

        [Fact]
        public void AliasMembersKeepTheirDescriptions()
        {
            // LD is also CoupledOnLeftSide's description, checked above, yet looking up LD must
            // still compare equal to LeftContinuous.
            Assert.Equal("LD", RolloOperationSideAlnotro.LeftContinuous.GetDescription());
            Assert.Equal("RD", RolloOperationSideAlnotro.RightContinuous.GetDescription());
            Assert.Equal("-", RolloOperationSideAlnotro.None.GetDescription());
            Assert.Equal(RolloOperationSideAlnotro.LeftContinuous, "LD".GetValueFromDescription<RolloOperationSideAlnotro>());
            Assert.Equal(RolloOperationSideAlnotro.RightContinuous, "RD".GetValueFromDescription<RolloOperationSideAlnotro>());
        }
    }
}
