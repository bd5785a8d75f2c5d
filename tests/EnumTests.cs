/*
 * Checks the AttributeEx mapping between enum members and their names, and how the client's exe
 * name is chosen.
 */
using System;
using ELDANOR.IR.Startup.Enums;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ELDANOR.IR.Startup.Tests
{
    public class EnumTests
    {
        [Fact]
        public void PageNamesMapToPagesAndBack()
        {
            // The lookup ignores case: "uclocation" finds UCLocation.
            Assert.Equal(PageType.UCLocation, "uclocation".FromEnumValue<PageType>());
            Assert.Equal("UCFinish", PageType.UCFinish.GetCommand());
            Assert.Equal("安装完成", PageType.UCFinish.GetDescriptionByCommand());
            Assert.Equal(UploadCategory.MTProline, "MTProline".FromEnumValue<UploadCategory>());
            Assert.Equal(PageType.CloseProgram, default(PageType));
            // An unknown name throws rather than falling back to the default CloseProgram.
            Assert.Throws<InvalidOperationException>(() => "NoSuchPage".FromEnumValue<PageType>());
            // A value with no member gives an empty command instead of throwing.
            Assert.Equal("", ((PageType)99).GetCommand());
        }

        [Fact]
        public void ExeNameComesFromTheClientEntryOrTheCategory()
        {
            using (new TempRoot())
            {
                // With no client entry, the name comes from the category, and an unknown category
                // gets the fallback name.
                UpdateHelper.PEntity = null;
                Assert.Equal("uProline", ProgramExeName.ConvertExeName("HYProline"));
                Assert.Equal("ELDANOR Proline", ProgramExeName.ConvertExeName("Unknown"));
                // Once a client entry exists, its ExeName wins over the category.
                UpdateHelper.PEntity = new ProlineEntity { ExeName = "Client" };
                Assert.Equal("Client", ProgramExeName.ConvertExeName("HYProline"));
            }
        }
    }
}
