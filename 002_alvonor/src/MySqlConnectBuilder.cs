/*
 * Builds a MySQL connection string from six properties, each written as key=value; in a fixed
 * order.
 */
using System.Text;

namespace alvonor
{
    /// <summary>
    /// Mysql数据源连接封装类
    /// </summary>
    public class MySqlConnectBuilder
    {
        #region property

        public string Host { get; set; }

        public int Port { get; set; }

        public string DataBaseName { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Charset { get; set; }

        #endregion

        public string GetConnectString() {
            StringBuilder builder = new StringBuilder();

            // nameof gives the bare property name, so Host=db and Port 3306 begin the string as
            // Host=db;Port=3306; while DataBaseName is written under the key Database.
            builder.Append($"{nameof( this.Host )}={Host};");
            builder.Append($"{nameof( Port )}={Port};");
            builder.Append($"Database={DataBaseName};");
            builder.Append($"{nameof( UserName)}={UserName};");
            builder.Append($"{nameof( Password)}={Password};");
            builder.Append($"{nameof( Charset)}={Charset};");
            // Always added so statements may use @-prefixed user variables.
            builder.Append($"Allow User Variables=True;");

            return builder.ToString();
        }
    }
}
