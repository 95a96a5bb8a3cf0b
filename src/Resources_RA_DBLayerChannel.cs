/*
 * Static helpers that open a DBLayer_Connection supplied by the caller and, in some overloads,
 * confirm that a list of tables exists. Each returns false when Open_DBConnection fails. The
 * overloads that take a table list also return false when the list is empty (after showing a
 * message box) or when CheckDBTable fails, and true otherwise. The OpenMSSQL_DBConnection and
 * Open_DBConnect overloads run identical steps.
 */
using System.Windows.Forms;
using SolvoRio.Library.DBLayer;

namespace SolvoRio.Library_Resources
{
   public class RA_DBLayerChannel
    {
       /// <summary>
       /// These static connections are hidden by method parameters of the same names, so every
       /// method works on the connection the caller passes in.
       /// </summary>
       private static SolvoRio.Library.DBLayer.DBLayer_Connection DBConnect = new  SolvoRio.Library.DBLayer.DBLayer_Connection();
       private static SolvoRio.Library.DBLayer.DBLayer_Connection TableDBConnect = new  SolvoRio.Library.DBLayer.DBLayer_Connection();

       public static bool OpenMSSQL_DBConnection(string Server_TableName, ref SolvoRio.Library.DBLayer.DBLayer_Connection DBConnect, string[] TableList)
       {
            bool bOpen = true;

            if (!DBConnect.Open_DBConnection(Server_TableName))
            {
                bOpen = false;
                return bOpen;
            }
            else
            {
                // The empty-list check runs only after the connection has opened, and a null
                // TableList throws here rather than returning false.
                if (TableList.Length == 0)
                {
                    MessageBox.Show("Table Listing is Empty", "Open Connection");
                    bOpen = false;
                    return bOpen;
                }

                if (!DBConnect.CheckDBTable(TableList))
                {
                    bOpen = false;
                    return bOpen;
                }

            }

            return bOpen;
       }

       /// <summary>
       /// Opens the connection without any table check.
       /// </summary>
       public static bool OpenMSSQL_DBConnection(string Server_TableName, ref SolvoRio.Library.DBLayer.DBLayer_Connection DBConnect)
       {
           bool bOpen = true;

           if (!DBConnect.Open_DBConnection(Server_TableName))
           {
               bOpen = false;
               return bOpen;
           }
           
           return bOpen;
       }

       public static bool Open_DBConnect(string Server_TableName, ref SolvoRio.Library.DBLayer.DBLayer_Connection DBConnect, string[] TableList)
       {
           bool bOpen = true;

           if (!DBConnect.Open_DBConnection(Server_TableName))
           {
               bOpen = false;
               return bOpen;
           }
           else
           {

               if (TableList.Length == 0)
               {
                   MessageBox.Show("Table Listing is Empty", "Open Connection");
                   bOpen = false;
                   return bOpen;
               }
               if (!DBConnect.CheckDBTable(TableList))
               {
                   bOpen = false;
                   return bOpen;
               }

           }

           return bOpen;
       }

       public static bool Open_DBConnect(string Server_TableName, ref SolvoRio.Library.DBLayer.DBLayer_Connection DBConnect)
       {
           bool bOpen = true;

           if (!DBConnect.Open_DBConnection(Server_TableName))
           {
               bOpen = false;
               return bOpen;
           }

           return bOpen;
       }

       //Open Table database
       private bool OpenTables_DBConnection(ref SolvoRio.Library.DBLayer.DBLayer_Connection TableDBConnect,  string[] TableList)
       {
           // Takes no connection name from the caller: it always opens "TableDB" on the given
           // connection, then runs the same table-list checks.
           bool bOpen = true;

           if (!TableDBConnect.Open_DBConnection("TableDB"))
           {
               bOpen = false;
               return bOpen;
           }
           else
           {
               if (TableList.Length == 0)
               {
                   MessageBox.Show("Table Listing is Empty", "Open Connection");
                   bOpen = false;
                   return bOpen;
               }
               if (!TableDBConnect.CheckDBTable(TableList))
               {
                   bOpen = false;
                   return bOpen;
               }

           }

           return bOpen;
       }
    }
}
