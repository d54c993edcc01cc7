/*
 * Wraps one SqlConnection per instance for a Windows Forms client. A constructor builds or takes a
 * connection string, opens the connection and binds one shared SqlCommand to it, and the query
 * helpers then reuse that connection and command. Connection strings come from DBConfig.xml beside
 * the executable, with the user id and password passed through TripleDesEncrypt first. Most
 * failures are shown in a MessageBox and swallowed, so callers get an unfilled DataSet, a null
 * reader or a closed connection; UpdateDataSet, UpdateCommand and GetSingleValue let exceptions
 * through.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace MachineMain
{
	public class DBclass
	{
		/// <summary>
		/// Caption for the warning boxes shown by the constructors, FillDataSet and ReadData; the
		/// title constructors and MessageTitle replace it, but SetStrConn's boxes do not use it.
		/// </summary>
		private string mMessage="提示:";
		private SqlConnection myConn=new SqlConnection();
		/// <summary>
		/// Set by FillDataSet and reused by UpdateDataSet, so updates go through the adapter of the
		/// most recent fill.
		/// </summary>
		private SqlDataAdapter myda;
		private SqlCommandBuilder mycb; 
		private SqlDataReader mydr;
		/// <summary>
		/// Only stored and returned through SqlTrans; this class never attaches it to myCommand, so
		/// a caller must set SqlComm.Transaction itself.
		/// </summary>
		private SqlTransaction myTrans;  
		private string strgh="";
		/// <summary>
		/// Each of UpdateCommand, ReadData and GetSingleValue overwrites CommandText, while
		/// parameters or a transaction set through SqlComm stay on it between calls.
		/// </summary>
		private SqlCommand myCommand=new SqlCommand();

        /// <summary>
        /// With IsDB true the catalog is the fixed name ErpServer; otherwise it is the DataBase
        /// node of DBConfig.xml. If the config read failed, the string is empty, Open throws, and
        /// that error is shown too, leaving the connection closed.
        /// </summary>
        public DBclass(bool IsDB)
        {
            string mystrconn = "";
            if (IsDB)
            {
                mystrconn = SetStrConn("ErpServer");
            }
            else
            {
                mystrconn = SetStrConn();
            }

                try
                {
                    myConn.ConnectionString = mystrconn;
                    myConn.Open();
                    myCommand.Connection = myConn;
                }
                catch (System.Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString(), mMessage, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }

        }
        /// <summary>
        /// 重构连接
        /// </summary>
        public string SetStrConn(string DBName)
        {
            string strAppPath = System.Windows.Forms.Application.StartupPath.ToString();
            // Splitting on backslash and rejoining with a backslash after every part adds a
            // trailing separator, e.g. C:\App becomes C:\App\ and then C:\App\DBConfig.xml.
            string[] pathTemp = strAppPath.Split('\\');
            string returnValue = "";
            strAppPath = "";
            for (int i = 0; i < pathTemp.Length; i++)
            {
                strAppPath = strAppPath + pathTemp[i] + "\\";
            }
            strAppPath = strAppPath + "DBConfig.xml";
            try
            {
                System.Xml.XmlDocument xdoc = new XmlDocument();
                xdoc.Load(strAppPath);
                XmlNode root = xdoc.DocumentElement;
                XmlNode Config = root.SelectSingleNode("Config");
                XmlNode IPAdd = Config.SelectSingleNode("IPAdd");
                XmlNode UserID = Config.SelectSingleNode("UserID");
                XmlNode PassWD = Config.SelectSingleNode("PassWD");

                //用3DES解密后输出连接字符串
                TripleDesEncrypt nentity = new TripleDesEncrypt();
                // Connection Timeout=3 makes Open give up after three seconds when the server in
                // IPAdd cannot be reached. A missing Config, IPAdd, UserID or PassWD node throws,
                // is caught below, and the method returns an empty string.
                returnValue = "user id=" + nentity.DecryptString(UserID.InnerText.ToString()) + ";data source=" + IPAdd.InnerText.ToString() + ";initial catalog=" + DBName + ";password=" + nentity.DecryptString(PassWD.InnerText.ToString()) + ";Connection Timeout=3";
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message.ToString());
            }
            return returnValue;
        }


        public DBclass()
        {

            string mystrconn = SetStrConn();
            
			try 
			{
				myConn.ConnectionString=mystrconn;
			    myConn.Open();
				myCommand.Connection=myConn;
			}
			catch(System.Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message.ToString(),mMessage,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
			}
		}

		public DBclass(string title)
		{

            string mystrconn = SetStrConn();
            mMessage=title;
            try 
            {
                myConn.ConnectionString=mystrconn;
               myConn.Open();
                myCommand.Connection=myConn;
            }
            catch(System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message.ToString(),mMessage,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
            }

          }
		/// <summary>
		/// Uses the given connection string as is and never reads DBConfig.xml.
		/// </summary>
		public DBclass(string conStr,string title)
		{
			mMessage=title;
			
            try 
            {
                myConn.ConnectionString=conStr;
                myConn.Open();
                myCommand.Connection=myConn;
            }
            catch(System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message.ToString(),mMessage,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
            }


          }
        /// <summary>
        /// Errors from closing are discarded, as there is no caller to report them to.
        /// </summary>
        ~DBclass()
        {
            try
            {
                myConn.Close();
            }
            catch (System.Exception e)
            {
                e.Message.ToString();
            }
        }


		#region 属性函数
		/// <summary>
		/// 设置和存储对话框的头部文字
		/// </summary>
		public string MessageTitle
		{
			get
			{
				return mMessage;

			}
			set
			{
				mMessage=value;
			}

		}
		#endregion 
		#region	属性函数（xml文件中获取配置文件信息组装连接字符串）
        /// <summary>
        /// Same as SetStrConn(string) except that the catalog name is read from the DataBase node
        /// instead of being passed in.
        /// </summary>
        public string SetStrConn()
        {
            string strAppPath = System.Windows.Forms.Application.StartupPath.ToString();
            string[] pathTemp = strAppPath.Split('\\');
            string returnValue = "";
            strAppPath = "";
            for (int i = 0; i < pathTemp.Length; i++)
            {
                strAppPath = strAppPath + pathTemp[i] + "\\";
            }
            strAppPath = strAppPath + "DBConfig.xml";
            try
            {
                System.Xml.XmlDocument xdoc = new XmlDocument();
                xdoc.Load(strAppPath);
                XmlNode root = xdoc.DocumentElement;
                XmlNode Config = root.SelectSingleNode("Config");
                XmlNode IPAdd = Config.SelectSingleNode("IPAdd");
                XmlNode DataBase = Config.SelectSingleNode("DataBase");
                XmlNode UserID = Config.SelectSingleNode("UserID");
                XmlNode PassWD = Config.SelectSingleNode("PassWD");

                //用3DES解密后输出连接字符串
                TripleDesEncrypt nentity = new TripleDesEncrypt();
                returnValue = "user id=" + nentity.DecryptString(UserID.InnerText.ToString()) + ";data source=" + IPAdd.InnerText.ToString() + ";initial catalog=" + DataBase.InnerText.ToString() + ";password=" + nentity.DecryptString(PassWD.InnerText.ToString()) + ";Connection Timeout=3";
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message.ToString());
            }
            return returnValue;
        }
		#endregion
		#region  简单函数
        public void FillDataSet(string strsql, DataSet myds, string strtablename)
        {
            try
            {
                // A new adapter per call; its select text is what UpdateDataSet later uses to
                // generate insert, update and delete commands.
                myda = new SqlDataAdapter(strsql, myConn);
                myda.Fill(myds, strtablename);
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message.ToString(), mMessage, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

        }

		public void UpdateDataSet(DataSet ds,string tableName)
		{
			// Needs FillDataSet to have run first on this instance, or myda is null; the builder
			// can only generate update and delete commands when that fill's query returns a
			// primary key.
			mycb=new SqlCommandBuilder(myda);
			myda.Update(ds,tableName);
		}
		public int UpdateCommand(string strsql)
		{
			myCommand.CommandText=strsql;
			// Returns the affected row count; with no catch here, SQL errors reach the caller.
			int a=myCommand.ExecuteNonQuery();
			return a;
		}

        public SqlDataReader ReadData(string strsql)
        {
            try
            {
                myCommand.CommandText = strsql;
                // The open reader holds the shared connection, so close it before running another
                // command through this object. On failure null is returned after the message box,
                // so callers must check for it.
                mydr = myCommand.ExecuteReader();
                return mydr;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message.ToString(), mMessage, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return null;
            }
        }

		public string GetLoginGH()
		{
			return strgh;
		}
		public SqlConnection SqlCon
		{
			get
			{
				return myConn;
				
			}
		}
		public SqlTransaction SqlTrans
		{
			get
			{
				return myTrans;
			}
			set
			{
				myTrans=value;
			}

		}
		public SqlCommand SqlComm
		{
			get
			{
				return myCommand;
			}

		}

		/// <summary>
		/// 返回服务器当前日期
		/// </summary>
		/// <returns>返回服务器当前日期</returns>
		public string GetDate()
		{
			// Style 120 gives yyyy-mm-dd hh:mi:ss, 19 characters, which fits varchar(20); the time
			// comes from the database server's clock.
			string strSql="select convert (varchar(20),getdate(),120)";
			string strTime;
			strTime=(string)GetSingleValue(strSql);
			return strTime;
		}
		/// <summary>
		/// 得到第一行的、第一列的结果
		/// </summary>
		/// <param name="strsql">要执行的SQL语句</param>
		/// <returns>object</returns>
		public object GetSingleValue(string strsql)
		{
			myCommand.CommandText=strsql;
			// Gives the first column of the first row, null when no rows return and DBNull for a
			// SQL NULL; exceptions are not caught.
			object obj=myCommand.ExecuteScalar();
			return obj;
		}		
		#endregion
	}
}
