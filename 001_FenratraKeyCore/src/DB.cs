/*
 * Builds one shared FreeSql instance over a SQLite file named in app settings, logging every SQL
 * command to Trace and syncing the KeyInfo table when the class is first used.
 */
using Fenratra.Core.Utils;
using Fenratra.KeyCore.Entity;
using FreeSql;
using System.Data.Common;

namespace Fenratra.KeyCore
{
    public class DB
    {




        private static Lazy<IFreeSql> sqliteLazy;


        /// <summary>Sqlite数据库sqlite，调用sql语句 EG：DB.Sqlite.Ado.QuerySingle&lt;object&gt;("select * from test");</summary>
        public static IFreeSql Sqlite => sqliteLazy.Value;

        static DB()
        {

            // Construction is deferred to the first read of Sqlite, which the static constructor
            // below triggers at once.
            sqliteLazy = new Lazy<IFreeSql>(() =>
            {
                IFreeSql sqlite = new FreeSqlBuilder()
                .UseMonitorCommand(cmd => System.Diagnostics.Trace.WriteLine($"Sql：{cmd.CommandText}")) //监听SQL语句,Trace在output窗口查看
                .UseConnectionString(DataType.Sqlite, $"Data Source={AppSettingsUtils.DefaultConnectionString}") //设置类型为sqlite
                .UseAutoSyncStructure(true) //自动迁移，同步实体（表）结构到数据库，只有CRUD时才会生成表。
                .Build();

                return sqlite;
            });

            //同步模型结构(配合自动同步使用),使用代码初始化数据库
            Sqlite.CodeFirst.SyncStructure(typeof(KeyInfo));
        }

    }
}
