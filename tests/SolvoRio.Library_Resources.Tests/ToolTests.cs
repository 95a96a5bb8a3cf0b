/*
 * Checks assorted library helpers that rely on process-wide state: the record key and its
 * normalised form, and the skin file written beside the executable. It also covers the
 * self-inverse password scrambler, MAC address lookup, the online check against a service URL held
 * in a global setting, DLL version reading, date and text utilities, and table names taken from
 * the licence settings. Tests that change shared state put it back afterwards. The skin file is
 * deleted in a finally block, and the service URL is restored after the listener is disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using SolvoRio.RA_TableClass;
using Xunit;

namespace SolvoRio.Library_Resources.Tests
{
    /// <summary>
    /// Record keys, skin settings, passwords, identity, online check, tools, tables.
    /// </summary>
    public class ToolTests
    {
        [Fact]
        public void TableKey_StartAndNormalise()
        {
            // Init_KeyValue takes the branch from GlobalParameter and the transaction date from
            // the library's default date, and sets text keys to empty strings.
            Appl_TableKey key = new Appl_TableKey().Init_KeyValue();
            Assert.Equal(GlobalParameter.BranchID, key.BranchID);
            Assert.Equal(RA_Parameter.Default_Value.Date_Value, key.Trx_Date);
            Assert.Equal("", key.Job_No);

            // Set_KeyValue replaces an empty BranchID with the global branch and trims Job_No and
            // TableName. SeekSQL keeps its spaces, and CodeID, which was not set, comes back as
            // empty text.
            key = key.Set_KeyValue(new Appl_TableKey { BranchID = "", Job_No = " J001 ", TableName = " Jobs ", SeekSQL = " SELECT 1 " });
            Assert.Equal(GlobalParameter.BranchID, key.BranchID);
            Assert.Equal("J001", key.Job_No);
            Assert.Equal("Jobs", key.TableName);
            Assert.Equal(" SELECT 1 ", key.SeekSQL);
            Assert.Equal("", key.CodeID);
            // A non-empty branch is kept as given.
            Assert.Equal("JHB", key.Set_KeyValue(new Appl_TableKey { BranchID = "JHB" }).BranchID);
        }

        [Fact]
        public void Skin_SavedInTheProgramFolderAndReadBack()
        {
            // The file sits in Application.StartupPath, which is the test host's folder here. It
            // is deleted in finally so that a failed assertion still removes it.
            string file = Path.Combine(Application.StartupPath, "Skin.xml");
            try
            {
                RA_UITools.Entity_FieldName skin = new RA_UITools.Entity_FieldName { Ribbon_Style = "Office2013", Color_Theme = "Blue" };
                RA_UITools.Desktop_UI.Save_Skin(skin);
                Assert.True(File.Exists(file));
                RA_UITools.Entity_FieldName read = RA_UITools.Desktop_UI.GetValue_UI();
                Assert.Equal("Office2013", read.Ribbon_Style);
                Assert.Equal("Blue", read.Color_Theme);

                RibbonControl ribbon = new RibbonControl();
                RA_UITools.Desktop_UI.Set_RibbonStyle(ribbon, read.Ribbon_Style);
                Assert.Equal(RibbonControlStyle.Office2013, ribbon.RibbonStyle);
                // An unknown style name leaves the ribbon's current style unchanged.
                RA_UITools.Desktop_UI.Set_RibbonStyle(ribbon, "Windows95");
                Assert.Equal(RibbonControlStyle.Office2013, ribbon.RibbonStyle);
            }
            finally
            {
                File.Delete(file);
            }
            // With the file gone, GetValue_UI falls back to Office2007 as the ribbon style.
            Assert.Equal("Office2007", RA_UITools.Desktop_UI.GetValue_UI().Ribbon_Style);
        }

        [Fact]
        public void Password_ScrambleTwiceGivesItBack()
        {
            // The same call both scrambles and unscrambles. RASecurity and RA_Security are
            // expected to give identical output, and empty input stays empty.
            string scrambled = RASecurity.EnDecrypt("Secret#1");
            Assert.NotEqual("Secret#1", scrambled);
            Assert.Equal(scrambled, RA_Security.EnDecrypt("Secret#1"));
            Assert.Equal("Secret#1", RA_Security.EnDecrypt(scrambled));
            Assert.Equal("", RASecurity.EnDecrypt(""));
        }

        [Fact]
        public void MacAddress_IsOneOfThisMachine()
        {
            // PhysicalAddress.ToString gives hex digits without separators, so a six-byte address
            // has at least 12 characters.
            string[] addresses = NetworkInterface.GetAllNetworkInterfaces().Select(nic => nic.GetPhysicalAddress().ToString()).ToArray();
            string best = RA_Tools.Network.Get_MacAddress();
            Assert.True(best.Length >= 12);
            Assert.Contains(best, addresses);
            Assert.Contains(RA_Tools.Machine_Info.Get_MAC_Address(), addresses);
        }

        /// <summary>
        /// Binding to port 0 lets the operating system choose a free port. Stopping the listener
        /// releases it, so the port is very likely, but not certain, to still be free when it is
        /// used.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void OnlineCheck_ReachesTheServiceOfTheSetting()
        {
            string service = GlobalParameter.SolnoRa_ServiceURL;
            using (HttpListener listener = new HttpListener())
            {
                // Points the setting at a local HttpListener that answers any request under this
                // prefix.
                string url = string.Format("http://127.0.0.1:{0}/DataDownload/DownloadService.svc", FreePort());
                listener.Prefixes.Add(url + "/");
                listener.Start();
                Task.Run(() =>
                {
                    // Exactly two requests are answered, one for each of the two checks below.
                    // Closing a response without setting a status sends 200.
                    for (int i = 0; i < 2; i++) listener.GetContext().Response.Close();
                });
                GlobalParameter.SolnoRa_ServiceURL = url;
                Assert.True(RA_Tools.Network.Check_SolnoRa_Connection());
                Assert.True(RA_Tools.CommonUse.Check_SolnoRa_Connection());

                // A new free port with nothing listening should make both checks return false.
                GlobalParameter.SolnoRa_ServiceURL = string.Format("http://127.0.0.1:{0}/DataDownload/DownloadService.svc", FreePort());
                Assert.False(RA_Tools.Network.Check_SolnoRa_Connection());
                Assert.False(RA_Tools.CommonUse.Check_SolnoRa_Connection());
            }
            GlobalParameter.SolnoRa_ServiceURL = service;
        }

        [Fact]
        public void DllVersion_OfTheLibraryItself()
        {
            string library = typeof(RA_Tools).Assembly.Location;
            // The library assembly is expected to be version 1.0.0.x. The ref overload splits the
            // version into its four parts with an empty error, while a missing file empties major
            // and sets the error text.
            Assert.StartsWith("1.0.0", RA_Tools.CommonUse.Get_DLL_Version(library));

            string major = null, minor = null, build = null, revision = null, error = null;
            RA_Tools.CommonUse.Get_DLL_Version(library, ref major, ref minor, ref build, ref revision, ref error);
            Assert.Equal(new[] { "1", "0", "0", "0", "" }, new[] { major, minor, build, revision, error });
            RA_Tools.CommonUse.Get_DLL_Version(library + ".missing", ref major, ref minor, ref build, ref revision, ref error);
            Assert.Equal(new[] { "", "File not found." }, new[] { major, error });
        }

        [Fact]
        public void DateAndTextTools()
        {
            // The expected result is the Monday that starts the week, with the time dropped. A
            // Sunday evening goes back six days, and a Monday maps to itself.
            Assert.Equal(new DateTime(2026, 12, 7), RA_Tools.CommonUse.GetDate_FirstWeek(new DateTime(2026, 12, 13, 18, 0, 0)));
            Assert.Equal(new DateTime(2026, 12, 7), RA_Tools.CommonUse.GetDate_FirstWeek(new DateTime(2026, 12, 7)));
            Assert.Equal("", RA_Tools.CommonUse.Init_StringValue(null));
            // _DTemp is inserted before the last extension only. A name with no dot comes back
            // unchanged, and dots in the folder or earlier in the name are kept.
            Assert.Equal("report_DTemp.xml", RA_Tools.CommonUse.Get_TemporaryFile("report.xml"));
            Assert.Equal("report", RA_Tools.CommonUse.Get_TemporaryFile("report"));
            Assert.Equal("out.v2/report.2026_DTemp.xml", RA_Tools.CommonUse.Get_TemporaryFile("out.v2/report.2026.xml"));
            // The text is cut to the length and then trimmed. For example, ABC DEF cut to four
            // characters is ABC followed by a space, and the trim removes the space.
            Assert.Equal("ABC", RA_Tools.Format_Value.Fix_StringLenght("ABC DEF", 4));
            Assert.Equal("AB", RA_Tools.Format_Value.Fix_StringLenght("AB ", 4));
            // The trimmed default is returned only when the value is blank. A non-blank value
            // keeps its leading space.
            Assert.Equal("HQ", RA_DefaultValue.String_Value("  ", " HQ "));
            Assert.Equal(" JHB", RA_DefaultValue.String_Value(" JHB", "HQ"));
            Assert.Equal("8", RA_Tools.IXNEDEX_Use.Get_ShipmentMode(RA_Parameter.SMK_Module.K8));
            Assert.Equal("1", RA_Tools.IXNEDEX_Use.Get_ShipmentMode("K5"));
            // Get_Type returns the type's number as text, and Get_Desc returns the enum member's
            // name.
            Assert.Equal("7", RA_BizPartner.Get_Type(RA_BizPartner.BP_Type.Frieght_Forwarder));
            Assert.Equal("Ship_Owner", RA_BizPartner.Get_Desc(RA_BizPartner.BP_Type.Ship_Owner));
            Assert.Equal("6", RA_CodeClass.Biz_Partner.Get_Type(RA_CodeClass.Biz_Partner.BP_Type.Forwarder_Agent));
            Assert.Equal("Local_Trader", RA_CodeClass.Biz_Partner.Get_Desc(RA_CodeClass.Biz_Partner.BP_Type.Local_Trader));
        }

        [Fact]
        public void TableNames_ReadTheLicenceSettings()
        {
            // Both table-name sets are expected to take their names from the licence info. The
            // table structure scripts are expected to end with a closing parenthesis.
            Assert.Equal(RA_LicensInfo.Company_Profile, DBTable_Structure.Table_Name.User_Profile);
            Assert.Equal(RA_LicensInfo.License_Profile, DBTable_Structure.Table_Name.License_No);
            Assert.EndsWith(")", RA_DBStructure.Table_Structure.Table_LicNo.Trim());
            Assert.EndsWith(")", RA_DBStructure.Table_Structure.Table_Profile.Trim());
        }
    }
}
