/*
 * Builds the extension menu with TreesModel.CreateExtensions from function ids and a flag. It
 * checks which sub-pages appear, their order, the function id each carries, and whether the root
 * and its ActionSchedule child are visible.
 */
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The settings menu: which extension pages it offers, chosen by the installed apps' function ids.
    /// </summary>
    public class MenuModelTests
    {
        [Fact]
        public void ExtensionPagesFollowTheInstalledFunctionIds()
        {
            TreesModel ext = TreesModel.CreateExtensions(new[] { FunctionIDT.FaceBestShotOptionApp, FunctionIDT.AiVmdApp }, false);

            SubItem[] items = ext.SubItems.ToArray();
            // The order does not follow the ids passed in: the VMD page comes first although the
            // face app id is listed first.
            Assert.Equal(new[] { "SettingPage_AI_VMDArea", "SettingPage_AI_FaceBestShot" }, items.Select(i => i.PageName));
            // The face page is offered by either face app and carries the one installed.
            Assert.Equal(new FunctionIDT?[] { FunctionIDT.AiVmdApp, FunctionIDT.FaceBestShotOptionApp }, items.Select(i => i.FunctionID));
            // With the flag false, the ActionSchedule child is present but hidden.
            Assert.False(ext.Children.Single(t => t.Tree == MenuTree1T.ActionSchedule).IsVisible);
        }

        [Fact]
        public void The360AppBringsItsSixPagesAndNoAppLeavesTheRootHidden()
        {
            TreesModel ext = TreesModel.CreateExtensions(new[] { FunctionIDT.AI360DegreeApp }, true);
            // Six sub-items carry the 360 app's id, and with the flag true the action-schedule
            // page ends the list.
            Assert.Equal(6, ext.SubItems.Count(i => i.FunctionID == FunctionIDT.AI360DegreeApp));
            Assert.Equal(TreesModel.ActionSchedulePage, ext.SubItems.Last().PageName);

            // An empty id list gives no sub-items and a hidden root, while the standard tree opens
            // with the basic page.
            TreesModel none = TreesModel.CreateExtensions(new FunctionIDT[0], false);
            Assert.Empty(none.SubItems);
            Assert.False(none.IsVisible);
            Assert.Equal("SettingPage_Basic", TreesModel.CreateStandard().SubItems.First().PageName);
        }
    }
}
