/*
 * Exercises DeviceModel's lookups against its static tables. These cover the supported-camera
 * check, class lookups bounded by end markers, and the CGI level check chosen by a device type
 * code. They also cover the two firmware-upgrade tables and model name rewriting. Each test fills
 * tables through an instance and then calls instance or static methods that read those same
 * tables.
 */
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Xunit;
using ModelCamera = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.ModelCamera;
using DeviceKinds = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaDeviceKinds;

namespace Tests.Part004
{
    // DeviceModel keeps its tables in static fields, so all its tests stay in this one class
    // (xunit runs the tests of a class one after another) and each starts from a new DeviceModel.
    public class DeviceModelTests
    {
        [Fact]
        public void SupportedCameraCheckLooksUpTheFamilyEntry()
        {
            var dm = new DeviceModel();
            // A level of 0 still counts: only the key matters.
            dm.SupportedCameraLevel.Add((int)ModelCamera.mcWJBit7, 0);
            // The mcEND entry shows that the end check at 146 wins over what the table holds.
            dm.SupportedCameraLevel.Add((int)ModelCamera.mcEND, 1);

            Assert.True(dm.SupportedCameraCheck(ModelCamera.mcNone));      // looked up under mcWJBit7
            Assert.True(dm.SupportedCameraCheck(ModelCamera.mcNolimit));   // looked up under mcWJBit7
            Assert.False(dm.SupportedCameraCheck(ModelCamera.mcEND));      // end of range, whatever the table holds

            // Once the key is removed the family gives false, so the check reads the table and not
            // the model number alone.
            dm.SupportedCameraLevel.Remove((int)ModelCamera.mcWJBit7);
            Assert.False(dm.SupportedCameraCheck(ModelCamera.mcWJBit7));
        }

        [Fact]
        public void ClassLookupsRejectModelsAtOrPastTheEnd()
        {
            var dm = new DeviceModel();
            var data = new DevSettingData();

            // mcEND - 1 is the last model accepted, so the upper bound is exclusive; only the
            // return value is checked, not what the call writes to data.
            Assert.True(dm.GetCameraClass(ModelCamera.mcEND - 1, ref data));
            Assert.False(dm.GetCameraClass(ModelCamera.mcEND, ref data));
            Assert.False(dm.GetCameraClass(ModelCamera.mcEND + 1, ref data));

            Assert.True(dm.GetDeviceClass((int)ModelCamera.mcEND - 1, DeviceKinds.saDevice_Camera, ref data));
            Assert.False(dm.GetDeviceClass((int)ModelCamera.mcEND, DeviceKinds.saDevice_Camera, ref data));
            // The NVR kind is bounded by rNrEnd instead of mcEND.
            Assert.True(dm.GetDeviceClass((int)SystemAdmin.ModelNvr.rNrEnd - 1, DeviceKinds.saDevice_NVR, ref data));
            Assert.False(dm.GetDeviceClass((int)SystemAdmin.ModelNvr.rNrEnd, DeviceKinds.saDevice_NVR, ref data));
            // Other kinds have no range check.
            Assert.True(dm.GetDeviceClass(999, DeviceKinds.saDevice_Decoder, ref data));
        }

        [Fact]
        public void CgiLevelCheckAllowsLevelsOneToThreeOfEachDeviceTable()
        {
            var dm = new DeviceModel();
            // Type code 1 reads the camera table, 0 the recorder table and 3 the decoder table,
            // and only levels 1 to 3 pass: key 10 (level 1) true, 11 (0) false, 20 (3) true, 21
            // (4) false, 30 (2) true under type 3.
            dm.SupportedCameraLevel.Add(10, 1);
            dm.SupportedCameraLevel.Add(11, 0);
            dm.SupportedRecorderLevel.Add(20, 3);
            dm.SupportedRecorderLevel.Add(21, 4);
            dm.SupportedDecorderLevel.Add(30, 2);

            Assert.True(DeviceModel.SendCameraCgiLevelCheck(1, 10));
            Assert.False(DeviceModel.SendCameraCgiLevelCheck(1, 11));
            Assert.False(DeviceModel.SendCameraCgiLevelCheck(1, 12));   // not in the table
            Assert.True(DeviceModel.SendCameraCgiLevelCheck(0, 20));
            Assert.False(DeviceModel.SendCameraCgiLevelCheck(0, 21));
            Assert.True(DeviceModel.SendCameraCgiLevelCheck(3, 30));
            Assert.False(DeviceModel.SendCameraCgiLevelCheck(1, 30));   // each type reads its own table
            Assert.False(DeviceModel.SendCameraCgiLevelCheck(2, 10));   // unknown type code
        }

        [Fact]
        public void FirmVerUp999GivesTheStoredListOrLeavesTheArgument()
        {
            var dm = new DeviceModel();
            var stored = new List<int> { 150, 200 };
            // The table is keyed by the first version, then by the second, and holds a list of
            // versions.
            dm.FirmverupCombination_999.Add(100, new Dictionary<int, List<int>> { { 200, stored } });

            var list = new List<int>();
            Assert.True(DeviceModel.FirmVerUpVersionCheck999(100, 200, ref list));
            // Assert.Same shows the stored list itself is handed out through ref, not a copy.
            Assert.Same(stored, list);

            var mine = new List<int> { 1 };
            var arg = mine;
            // A miss on either key returns false and leaves the ref argument pointing at the
            // caller's own list.
            Assert.False(DeviceModel.FirmVerUpVersionCheck999(101, 200, ref arg));
            Assert.False(DeviceModel.FirmVerUpVersionCheck999(100, 201, ref arg));
            Assert.Same(mine, arg);
        }

        [Fact]
        public void FirmVerUp40xUsesItsOwnTable()
        {
            var dm = new DeviceModel();
            var stored = new List<int> { 401, 402 };
            dm.FirmverupCombination_40x.Add(400, new Dictionary<int, List<int>> { { 402, stored } });
            // This entry exists only in the 999 table, so the 40x lookup must not fall back to it.
            dm.FirmverupCombination_999.Add(500, new Dictionary<int, List<int>> { { 501, new List<int>() } });

            var list = new List<int>();
            Assert.True(DeviceModel.FirmVerUpVersionCheck40x(400, 402, ref list));
            Assert.Same(stored, list);
            Assert.False(DeviceModel.FirmVerUpVersionCheck40x(500, 501, ref list));   // only in the 999 table
            Assert.Same(stored, list);
        }

        [Fact]
        public void ChangeModelNameRewritesOnlyTheWordingName()
        {
            // Only the name found in the wording file is shortened to "NP24".
            var dm = new DeviceModel();
            // "NP24 Series" is word 110000842 of Data/Wording.txt, shipped with the library.
            Assert.Equal("NP24", dm.ChangeModelName("NP24 Series"));
            // A neighbouring name that the wording file does not list is returned unchanged.
            Assert.Equal("NP25 Series", dm.ChangeModelName("NP25 Series"));
        }
    }
}
