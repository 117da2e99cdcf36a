/*
 * Tests the business classes against a database, each class deriving from DatabaseTest. Add and
 * rename calls return 1 on success and -2 for a name another record already holds. The tests check
 * list contents and order, rename and delete effects, seeded option rows and lookups that find
 * nothing.
 */
using System.Collections.ObjectModel;
using System.Linq;
using XCore;
using XImagingXhandler.XDAL;
using Xunit;

namespace XCoreBLL.Tests
{
    public class BaseDataTests : DatabaseTest
    {
        [Fact]
        public void LabwareTypesAreAddedListedRenamedAndDeleted()
        {
            LabwareTypeBll bll = new LabwareTypeBll();
            ObservableCollection<LabwareType> shown = bll.GetLabwareTypeListInfo(0);
            Assert.Equal(1, bll.AddNewLabwareTypeInfoWithCheck("96孔板", "96 well", shown));
            Assert.Equal(1, bll.AddNewLabwareTypeInfoWithCheck("吸头盒", "Tip box", shown));
            // The expected order is insertion order, which follows from the timestamp sort in
            // GetLabwareTypeFromdb.
            Assert.Equal(new[] { "96孔板", "吸头盒" }, bll.GetLabwareTypeListInfo(0).Select(x => x.labwaretype_name));
            // Types added through AddNewLabwareTypeInfoWithCheck go to kind 0, so kind 1 stays
            // empty.
            Assert.Empty(bll.GetLabwareTypeListInfo(1));

            Assert.Equal(-2, bll.AddNewLabwareTypeInfoWithCheck("96孔板", "again", shown));
            Assert.Equal(2, bll.GetLabwareTypeListInfo(0).Count);

            string id = shown[0].labwaretype_id;
            // Passing an existing id turns the call into a rename of that type instead of an
            // insert.
            Assert.Equal(1, bll.AddNewLabwareTypeInfoWithCheck("384孔板", "384 well", shown, id));
            Assert.Equal("384孔板", shown[0].labwaretype_name);
            LabwareType renamed = bll.GetLabwareTypeListInfo(0).Single(x => x.labwaretype_id == id);
            Assert.Equal("384孔板", renamed.labwaretype_name);
            Assert.Equal("384 well", renamed.labware_well_name_en);

            Assert.Equal(1, bll.DeleteLabwareTypeInfo(id));
            Assert.Equal(new[] { "吸头盒" }, bll.GetLabwareTypeListInfo(0).Select(x => x.labwaretype_name));
        }

        [Fact]
        public void ARenameIsRefusedOnlyForANameAnotherTypeHoldsAndKeepsTheKind()
        {
            LabwareTypeBll bll = new LabwareTypeBll();
            // AddLabwareTypeInfo inserts directly with kind 1, without a name check.
            bll.AddLabwareTypeInfo(new LabwareType { labwaretype_id = "d1", labwaretype_name = "A", is_default_type = 1, labware_type_status = 1 });
            ObservableCollection<LabwareType> shown = bll.GetLabwareTypeListInfo(1);
            bll.AddNewLabwareTypeInfoWithCheck("B", "b", shown);
            // "B" belongs to another type, so renaming d1 to it is refused and shown keeps "A".
            Assert.Equal(-2, bll.AddNewLabwareTypeInfoWithCheck("B", "b", shown, "d1"));
            Assert.Equal("A", shown[0].labwaretype_name);
            Assert.Equal(1, bll.AddNewLabwareTypeInfoWithCheck("A", "a2", shown, "d1"));
            Assert.Equal("a2", bll.GetLabwareTypeListInfo(1).Single().labware_well_name_en);
        }

        [Fact]
        public void WellShapeDiameterAndHeightOptionsAreSeeded()
        {
            LabwareTypeBll bll = new LabwareTypeBll();
            // These rows come from the schema script that Open runs.
            Assert.Equal(new[] { "圆形", "方形" }, bll.GetLabwareRoundShape().Select(x => x.roundshape_name));
            Assert.Equal(2, bll.GetLabwareRoundDiameter().Count);
            Assert.Equal(2, bll.GetLabwareRoundHeight().Count);
        }

        [Fact]
        public void ADeckPositionIsReadAndUpdated()
        {
            LatticeBll bll = new LatticeBll();
            // Position 3 is seeded with an empty labware_id.
            Lattice lattice = bll.GetLatticeById("3");
            Assert.Equal("", lattice.labware_id);
            lattice.labware_id = "L1";
            Assert.Equal(1, bll.UpdateLattice(lattice));
            Assert.Equal("L1", bll.GetLatticeById("3").labware_id);
            // An unknown id gives null through FirstOrDefault.
            Assert.Null(bll.GetLatticeById("99"));
        }

        [Fact]
        public void UsersAreAddedListedChangedAndDeleted()
        {
            UserBll bll = new UserBll();
            ObservableCollection<AllUser> shown = new ObservableCollection<AllUser>();
            Assert.Equal(1, bll.AddNewUserInfoWithCheck("admin", "a1", shown));
            Assert.Equal(1, bll.AddNewUserInfoWithCheck("lab", "l1", shown));
            // The user named in the call is left out of the list.
            Assert.Equal(new[] { "lab" }, bll.GetAllUserListByUserName("admin").Select(x => x.user_name));
            Assert.Equal(-2, bll.AddNewUserInfoWithCheck("lab", "x", shown));
            Assert.Single(bll.GetAUserListByUserName("lab"));

            // Passing the stored id makes this a password change, not a duplicate.
            Assert.Equal(1, bll.AddNewUserInfoWithCheck("lab", "l2", shown, shown[1].user_id));
            Assert.Equal("l2", bll.GetAUserListByUserName("lab").Single().user_password);

            Assert.Equal(1, bll.DeleteUserInfo(shown[1].user_id));
            Assert.Empty(bll.GetAUserListByUserName("lab"));
        }

        [Fact]
        public void TheStepLibraryAndStepNumbersAgree()
        {
            MethodListBll bll = new MethodListBll();
            ObservableCollection<Method> kinds = bll.GetMethodListInfo();
            // The library seeds 24 kinds, of which Program.cs handles only a subset.
            Assert.Equal(24, kinds.Count);
            Assert.Equal("吸液", kinds.Single(x => x.method_id == 2).method_name);
            Assert.Equal(2, bll.getNumByMethodName("吸液"));
            // Lookup accepts a "Method_" name as well as the display name. Unknown names return
            // -1, which Program.cs sends to its default branch.
            Assert.Equal(19, bll.getNumByMethodName("Method_TakePhoto"));
            Assert.Equal(-1, bll.getNumByMethodName("未知"));
            Assert.Equal("吸液", bll.getNameByMethodNum(2));
        }

        [Fact]
        public void SoftwareInformationIsTheSeededAvailableRow()
        {
            SoftwareInformationBll bll = new SoftwareInformationBll();
            SoftwareInformation information = bll.GetSoftwareInformationData(1);
            Assert.Equal("XCore", information.software_name);
            Assert.Equal("1.0.0", information.software_version);
            // No seeded row has is_available 0, so the result is null.
            Assert.Null(bll.GetSoftwareInformationData(0));
        }
    }
}
