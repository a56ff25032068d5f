/*
 * Maps model objects to MySQL rows by reflection. Each call opens its own connection, so no two
 * calls share a connection or transaction. Query results go into a DataTable, and ToModel copies
 * each column into the property of the same name. Insert and Update build their column lists from
 * property names, so model properties and table columns must match exactly. In those methods,
 * GetById and DeleteById, values go in as parameters, while table and column names are pasted into
 * the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Reflection;
using MySqlConnector;

namespace DAL
{
    /// <summary>
    /// 数据库访问帮助类，连接字符串取自 web.config 的 connectionStrings["Hospital"]
    /// </summary>
    public static class DBHelper
    {
        private static string ConnString
        {
            // Read on every access; a missing "Hospital" entry makes the indexer return null, and
            // this line throws.
            get { return ConfigurationManager.ConnectionStrings["Hospital"].ConnectionString; }
        }

        public static int ExecuteNonQuery(string sql, params MySqlParameter[] parms)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parms);
                conn.Open();
                // Returns the affected row count; the connection closes when the using blocks end.
                return cmd.ExecuteNonQuery();
            }
        }

        public static DataSet GetDataSet(string sql, params MySqlParameter[] parms)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parms);
                DataSet ds = new DataSet();
                // Fill opens and closes the connection itself, so no Open call is needed here.
                new MySqlDataAdapter(cmd).Fill(ds);
                return ds;
            }
        }

        public static DataTable GetDataTable(string sql, params MySqlParameter[] parms)
        {
            // Only the first result set is kept; a statement that returns no result set makes
            // Tables[0] throw.
            return GetDataSet(sql, parms).Tables[0];
        }

        //把一行数据填到实体里，字符串列为 NULL 时填 ""
        public static T ToModel<T>(DataRow row) where T : new()
        {
            T model = new T();
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                // Throws if the row has no column with the property's name, so every public
                // property needs a matching column.
                object v = row[p.Name];
                if (p.PropertyType == typeof(string))
                    p.SetValue(model, v.ToString(), null);
                else if (v != DBNull.Value)
                    p.SetValue(model, Convert.ChangeType(v, p.PropertyType), null);
            }
            return model;
        }

        public static List<T> GetList<T>(string sql, params MySqlParameter[] parms) where T : new()
        {
            List<T> list = new List<T>();
            foreach (DataRow row in GetDataTable(sql, parms).Rows)
                list.Add(ToModel<T>(row));
            return list;
        }

        //按 Id 取一条记录，没有时返回 null
        public static T GetById<T>(string table, string id) where T : class, new()
        {
            List<T> list = GetList<T>("select * from `" + table + "` where Id=@Id", new MySqlParameter("@Id", id));
            return list.Count == 0 ? null : list[0];
        }

        //添加一条记录：实体除 Id 外的所有属性
        public static int Insert(string table, object model)
        {
            List<string> cols = new List<string>();
            List<MySqlParameter> parms = new List<MySqlParameter>();
            foreach (PropertyInfo p in model.GetType().GetProperties())
            {
                // Id is never written, so the new row's Id does not come from the model.
                if (p.Name == "Id") continue;
                cols.Add(p.Name);
                // A null property is sent as DBNull; value types such as an int 0 are sent as they
                // are.
                parms.Add(new MySqlParameter("@" + p.Name, p.GetValue(model, null) ?? DBNull.Value));
            }
            // For Doctor this builds insert into `Doctor` (`DName`,`ImgURL`,...) values
            // (@DName,@ImgURL,...).
            string sql = "insert into `" + table + "` (`" + string.Join("`,`", cols.ToArray()) + "`) values (@" + string.Join(",@", cols.ToArray()) + ")";
            return ExecuteNonQuery(sql, parms.ToArray());
        }

        //按 Id 修改所给的列（逗号分隔）
        public static int Update(string table, object model, string columns)
        {
            List<string> sets = new List<string>();
            List<MySqlParameter> parms = new List<MySqlParameter>();
            // Names are split on commas without trimming, so "A, B" makes GetProperty(" B") return
            // null and throw.
            foreach (string c in columns.Split(','))
            {
                sets.Add("`" + c + "`=@" + c);
                parms.Add(new MySqlParameter("@" + c, model.GetType().GetProperty(c).GetValue(model, null) ?? DBNull.Value));
            }
            // Id appears only in the where clause. For "Title,SubHead" the SQL is update `H_new`
            // set `Title`=@Title,`SubHead`=@SubHead where Id=@Id, and it returns 0 when no row has
            // that Id.
            parms.Add(new MySqlParameter("@Id", model.GetType().GetProperty("Id").GetValue(model, null)));
            return ExecuteNonQuery("update `" + table + "` set " + string.Join(",", sets.ToArray()) + " where Id=@Id", parms.ToArray());
        }

        public static int DeleteById(string table, int id)
        {
            // Returns the number of rows deleted, which is 0 when no row has that Id.
            return ExecuteNonQuery("delete from `" + table + "` where Id=@Id", new MySqlParameter("@Id", id));
        }
    }
}
