/*
 * Reads and writes SQLite database files through System.Data.SQLite, opening a new connection for
 * each call. ReadSqlFile loads three tables into PublicInfo's static DataTables. UpdataSqlFile
 * then pushes edits of PublicInfo.ParamatersData back to the Paramaters table, so it needs that
 * table filled first. CreateSqlFile builds a new file with those three tables and their starting
 * rows. GetTablesName lists a file's tables, and GetTableData returns one table whole.
 * ReplaceTableData upserts rows into the DataFile in the application base directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace WELNORA.Common
{
    /// <summary>
    /// SqlDB操作类
    /// </summary>
    public class SqliteHelper
    {
        /// <summary>
        /// 程序数据库文件名，位于程序目录；GetTableData(tablename) 与 ReplaceTableData 读写它。
        /// </summary>
        public static string DataFile = "Language.db";

        #region 读取SQL数据



        /// <summary>
        /// Loads the three tables in order. Each gets a fresh DataTable assigned to PublicInfo
        /// before Fill runs. If the RWGroupNames query fails, ParamatersData is already loaded,
        /// RWGroupNameData is a new table without the rows, AdjustGroupNameData keeps its previous
        /// value, and the method returns false.
        /// </summary>
        public static bool ReadSqlFile(string str)
        {
            SQLiteConnection conn = null;
            try
            {
                // The finally below closes the connection, on an exception too.
                conn = new SQLiteConnection(string.Format("data source={0}", str));
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand(conn);
                cmd.CommandText = "select * from Paramaters";
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);

                //处理参数内容
                PublicInfo.ParamatersData = new DataTable();
                // Fill creates the columns from the result set, so a table with no rows still
                // yields its column schema.
                adapter.Fill(PublicInfo.ParamatersData);

                cmd.CommandText = "select * from RWGroupNames";
                // A new adapter is made for each query because the shared command's text changed
                // just above, and the adapter runs that command when Fill is called.
                adapter = new SQLiteDataAdapter(cmd);

                //处理参数内容
                PublicInfo.RWGroupNameData = new DataTable();
                adapter.Fill(PublicInfo.RWGroupNameData);

                cmd.CommandText = "select * from AdjustGroupNames";
                adapter = new SQLiteDataAdapter(cmd);

                //处理参数内容
                PublicInfo.AdjustGroupNameData = new DataTable();
                adapter.Fill(PublicInfo.AdjustGroupNameData);

                // The finally closes the connection again; Close on an already closed connection
                // does nothing.
                conn.Close();
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as a missing table or an unreadable file, is reported only as
                // false, and the exception itself is dropped.
                return false;
            }
            finally
            {
                if (conn != null) conn.Close();
            }
        }

        /// <summary>
        /// 根据路径和名称更新sql文件
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool UpdataSqlFile(string str)
        {
            // Unlike ReadSqlFile, a failure here reaches the caller, rethrown as a new Exception
            // that carries only the original message.
            SQLiteConnection conn = null;
            try
            {
                conn = new SQLiteConnection(string.Format("data source={0}", str));
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand(conn);
                cmd.CommandText = "select * from Paramaters";
                // The select must return the primary key Id for the command builder to produce
                // update and delete commands that locate each row.
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                // The update command is built from the select, keyed on the primary key Id.
                new SQLiteCommandBuilder(adapter);

                // Sends the inserts, updates and deletes recorded in the row states of
                // ParamatersData. On success the rows are accepted, so a second call with no
                // further edits writes nothing. If ParamatersData was never filled it is null, and
                // Update throws.
                adapter.Update(PublicInfo.ParamatersData);
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
            }
        }

        /// <summary>
        /// 根据路径和名称得到其中的表INF
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static List<string> GetTablesName(string filename)
        {
            // Lists names from sqlite_master sorted by name. A file with no tables gives an empty
            // list.
            List<string> list = new List<string>();
            SQLiteConnection conn = null;
            try
            {
                conn = new SQLiteConnection(string.Format("data source={0}", filename));
                conn.Open();

                SQLiteCommand cmd = new SQLiteCommand(conn);
                cmd.CommandText = "select name from sqlite_master where type='table' order by name";
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(cmd);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);

                conn.Close();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Column 0 is the name. For a file made by CreateSqlFile this yields
                    // AdjustGroupNames, Paramaters, RWGroupNames in that order.
                    list.Add(dt.Rows[i][0].ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex ;
            }
            finally
            {
                if (conn != null) conn.Close();
            }
            return list;
        }

        /// <summary>
        /// 根据路径和名称得到其中的表INF
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static DataTable GetTableData(string filename, string tablename)
        {
            // Returns every row of one table. Errors propagate to the caller, and the finally
            // still closes the connection.
            DataTable dt = new DataTable();
            SQLiteConnection conn = null;
            try
            {
                conn = new SQLiteConnection(string.Format("data source={0}", filename));
                conn.Open();

                SQLiteCommand cmd = new SQLiteCommand(conn);
                // The table name is wrapped in double quotes with each inner double quote doubled,
                // so a"b becomes "a""b" and is read as one identifier. A null name is treated as
                // empty.
                cmd.CommandText = string.Format("select * from \"{0}\" ", (tablename ?? string.Empty).Replace("\"", "\"\""));
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(cmd);
                dataAdapter.Fill(dt);

                conn.Close();


            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null) conn.Close();
            }
            return dt;
        }

        /// <summary>
        /// 读程序数据库文件中的表
        /// </summary>
        public static DataTable GetTableData(string tablename)
        {
            // DataFile is resolved against the application base directory rather than the current
            // working directory.
            return GetTableData(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataFile), tablename);
        }

        /// <summary>
        /// 把各行按列名 insert or replace 写入程序数据库文件中的表，值作为参数。
        /// </summary>
        public static void ReplaceTableData(string tablename, DataTable data)
        {
            // The using block disposes the connection on completion or on an exception. Each row
            // is a separate statement with no enclosing transaction, so an error part way through
            // leaves the earlier rows written.
            using (SQLiteConnection conn = new SQLiteConnection(string.Format("data source={0}", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataFile))))
            {
                conn.Open();
                List<string> names = new List<string>();
                List<string> values = new List<string>();
                // Parameter names follow column order, because values.Count is read before each
                // Add: columns name and textcn give @p0 and @p1.
                foreach (DataColumn column in data.Columns)
                {
                    names.Add(column.ColumnName);
                    values.Add("@p" + values.Count);
                }
                SQLiteCommand cmd = new SQLiteCommand(conn);
                // Column names are joined as they stand, while the table name is quoted as in
                // GetTableData. For a table Lang with columns name and textcn the text is insert
                // or replace into "Lang"(name,textcn) values(@p0,@p1). A row clashing on the
                // primary key or a unique key replaces the stored row.
                cmd.CommandText = string.Format("insert or replace into \"{0}\"({1}) values({2})", tablename.Replace("\"", "\"\""), string.Join(",", names), string.Join(",", values));
                foreach (DataRow row in data.Rows)
                {
                    // Parameters are rebuilt for each row, and row[i] is taken by column index to
                    // match @p{i}.
                    cmd.Parameters.Clear();
                    for (int i = 0; i < values.Count; i++)
                    {
                        // A DBNull cell is bound as SQL NULL.
                        cmd.Parameters.AddWithValue(values[i], row[i]);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }


        #endregion

        #region 创建新文件

        /// <summary>
        /// 创建一个sql数据库文件
        /// </summary>
        /// <param name="str"></param>
        public static bool CreateSqlFile(string str)
        {
            // CreateFile makes an empty file at str and overwrites any existing file of that name.
            // A failure later in this method leaves a partly built database behind.
            try
            {
                SQLiteConnection.CreateFile(str);
                SQLiteConnection conn = new SQLiteConnection(string.Format("data source={0}", str));
                conn.Open();
                // One command object is reused, with its text replaced before each
                // ExecuteNonQuery.
                SQLiteCommand cmd = new SQLiteCommand(conn);
                // The inserts below give all eleven values positionally in this column order:
                // IsSelected, Id, Name, SetValue, DefaultValue, MinValue, MaxValue, GroupName,
                // RegisterId, RWMode, ByteNumber.
                cmd.CommandText = "create table Paramaters(IsSelected bit not null,Id int primary key,Name text,SetValue int,DefaultValue int,MinValue int,MaxValue int,GroupName Text,RegisterId int,RWMode string,ByteNumber int)";
                cmd.ExecuteNonQuery();

                #region 初始化插入数据
                // Id is the primary key, so a repeated Id throws and aborts creation. For this
                // row, SetValue and DefaultValue are 3, the range is 0 to 5, RegisterId is 36 and
                // RWMode is rw.
                cmd.CommandText = "insert into Paramaters Values(0,1,'运行模式',3,3,0,5,'电机配置',36,'rw',2)";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "insert into Paramaters Values(0,2,'自识别参数使能',0,0,0,1,'电机配置',37,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,3,'自识别电感',0,0,0,1,'电机配置',38,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,4,'自识别电阻',0,0,0,1,'电机配置',39,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,5,'用户设定电感',0,0,0,65535,'电机配置',40,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,6,'用户设定电阻',0,0,0,65535,'电机配置',41,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,7,'力矩常数',0,0,0,65535,'电机配置',42,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,8,'闭环基础电流百分比',0,0,0,65535,'电机配置',12,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,9,'锁机电流百分比',0,0,0,65535,'电机配置',13,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,10,'锁机电流时间',0,0,0,65535,'电机配置',14,'rw',2)";
                cmd.ExecuteNonQuery();


                // RegisterId need not be unique: rows 11, 15 and 18 to 22 all use 10, and rows 8
                // and 27 share 12.
                cmd.CommandText = "insert into Paramaters Values(0,11,'电子齿轮比使能',0,0,0,1,'细分与编码器设置',10,'rw',2)";
                cmd.ExecuteNonQuery();
                // Rows 12 and 13 default to 4000 and 1000, each limited to 1 to 60000.
                cmd.CommandText = "insert into Paramaters Values(0,12,'电子齿轮比分子',4000,4000,1,60000,'细分与编码器设置',18,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,13,'电子齿轮比分母',1000,1000,1,60000,'细分与编码器设置',17,'rw',2)";
                cmd.ExecuteNonQuery();
                // RWMode 'r' here, and on rows 17 and 18, differs from the 'rw' used by most rows.
                cmd.CommandText = "insert into Paramaters Values(0,14,'编码器分辨率',1000,1000,1000,20000,'细分与编码器设置',16,'r',2)";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "insert into Paramaters Values(0,15,'输入脉冲有效沿',0,0,0,1,'输入脉冲设置',10,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,16,'输入脉冲限频',10,10,1,12,'输入脉冲设置',26,'rw',2)";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "insert into Paramaters Values(0,17,'位置超差报警阈值',4000,4000,1,65535,'信号功能设置',19,'r',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,18,'ALM输出极性',0,0,0,1,'信号功能设置',10,'r',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,19,'MF输入极性',0,0,0,1,'信号功能设置',10,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,20,'MF功能选择',0,0,0,2,'信号功能设置',10,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,21,'PEND输出极性',0,0,0,1,'信号功能设置',10,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,22,'PEND功能',0,0,0,1,'信号功能设置',10,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,23,'定位结束范围',5,5,1,100,'信号功能设置',21,'rw',2)";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "insert into Paramaters Values(0,24,'开环最大电流百分比',100,100,0,100,'电流参数设置',55,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,25,'闭环最大电流百分比',100,100,0,100,'电流参数设置',25,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,26,'锁机电流百分比',50,50,0,100,'电流参数设置',13,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,27,'闭环基础电流百分比',40,40,0,100,'电流参数设置',12,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,28,'峰值电流',6800,6800,1000,7000,'电流参数设置',11,'rw',2)";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "insert into Paramaters Values(0,29,'输入脉冲平滑滤波',256,256,0,1024,'输入脉冲平滑滤波',27,'rw',2)";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "insert into Paramaters Values(0,30,'电流速度节点1',5,5,0,50,'电流环参数',32,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,31,'电流速度节点2',15,15,1,50,'电流环参数',33,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,32,'电流环KpScale',1536,1536,1024,4096,'电流环参数',45,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,33,'电流环Kp',1200,1200,0,65535,'电流环参数',46,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,34,'电流环Ki',200,200,0,65535,'电流环参数',47,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,35,'电流环Kc',256,256,0,65535,'电流环参数',48,'rw',2)";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "insert into Paramaters Values(0,36,'算法1位置Kp',819,819,0,65535,'算法1整定参数',51,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,37,'算法1速度反馈Kv',0,0,0,65535,'算法1整定参数',52,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,38,'算法1速度前馈Kvff',0,0,0,65535,'算法1整定参数',53,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,39,'算法1位置Ki',0,0,0,65535,'算法1整定参数',54,'rw',2)";
                cmd.ExecuteNonQuery();


                cmd.CommandText = "insert into Paramaters Values(0,40,'算法2位置Kp',10000,10000,0,65535,'算法2整定参数',56,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,41,'算法2位置Ki',1000,1000,0,65535,'算法2整定参数',57,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,42,'算法2位置Kc',256,256,0,65535,'算法2整定参数',58,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,43,'速度反馈Kv1',2048,2048,0,65535,'算法2整定参数',59,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,44,'速度反馈Kv2',0,0,0,65535,'算法2整定参数',60,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,45,'速度前馈Kvff',2048,2048,0,65535,'算法2整定参数',61,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,46,'加速度前馈Kaff',0,0,0,65535,'算法2整定参数',62,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,47,'重力补偿',512,512,0,65535,'算法2整定参数',63,'rw',2)";
                cmd.ExecuteNonQuery();


                cmd.CommandText = "insert into Paramaters Values(0,48,'LA速度节点1',0,0,0,65535,'算法2整定参数',91,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,49,'LA位置Kp1',0,0,0,65535,'算法2整定参数',92,'rw',2)";
                cmd.ExecuteNonQuery();
                // These values are quoted strings. The int columns have integer affinity, so
                // SQLite stores '0' and '65535' as integers and the rows read back like the
                // others.
                cmd.CommandText = "insert into Paramaters Values(0,50,'LA位置Kv1','0','0','0','65535','算法2整定参数',93,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,51,'LA速度节点2','0','0','0','65535','算法2整定参数',94,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,52,'LA位置Kp2',0,0,0,65535,'算法2整定参数',95,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,53,'LA位置Kv2',0,0,0,65535,'算法2整定参数',96,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,54,'速度节点1',0,0,0,65535,'算法2整定参数',97,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,55,'弱磁角调节1',0,0,0,65535,'算法2整定参数',98,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,56,'速度节点2',0,0,0,65535,'算法2整定参数',99,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,57,'弱磁角调节2',0,0,0,65535,'算法2整定参数',100,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,58,'速度节点3',0,0,0,65535,'算法2整定参数',101,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,59,'弱磁角调节3',0,0,0,65535,'算法2整定参数',102,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,60,'速度节点4',0,0,0,65535,'算法2整定参数',103,'rw',2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into Paramaters Values(0,61,'弱磁角调节4',0,0,0,65535,'算法2整定参数',104,'rw',2)";
                cmd.ExecuteNonQuery();
                #endregion  

                #region 初始化分组
                // RWGroupNames holds five of the GroupName values used above, and AdjustGroupNames
                // holds the other four, so each of the nine groups appears in exactly one list.
                cmd.CommandText = "create table RWGroupNames(Id int primary key,Name text)";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "insert into RWGroupNames Values(1,'电机配置')";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "insert into RWGroupNames Values(2,'细分与编码器设置')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into RWGroupNames Values(3,'输入脉冲设置')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into RWGroupNames Values(4,'信号功能设置')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into RWGroupNames Values(5,'电流参数设置')";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "create table AdjustGroupNames(Id int primary key,Name text)";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "insert into AdjustGroupNames Values(1,'输入脉冲平滑滤波')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into AdjustGroupNames Values(2,'电流环参数')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into AdjustGroupNames Values(3,'算法1整定参数')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into AdjustGroupNames Values(4,'算法2整定参数')";
                cmd.ExecuteNonQuery();
                #endregion

                // Success always returns true; every failure throws instead of returning false.
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Only the message is kept, so the caller sees a plain Exception rather than the
                // SQLite exception type.
                throw new Exception(ex.Message);
            }
        }

        #endregion



    }
}
