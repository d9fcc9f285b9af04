// Stand-in for SQL Server: hands LINQ to SQL's T-SQL on to SQLite, rewriting what SQLite can't run.
using System;
using System.Data.Common;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Mono.Data.Sqlite;

namespace Stubs
{
    public class SqlServer : RealProxy, IRemotingTypeInfo
    {
        private readonly object target;

        public static DbConnection Connect(string connectionString)
        {
            return (DbConnection)new SqlServer(new SqliteConnection(connectionString)).GetTransparentProxy();
        }

        private SqlServer(object target)
            : base(typeof(MarshalByRefObject))
        {
            this.target = target;
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return fromType.IsInstanceOfType(target);
        }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var args = call.Args;
            // Only two DATEPART forms are rewritten; strftime yields padded text, unlike SQL
            // Server's integer DATEPART.
            if (call.MethodName == "set_CommandText")
                args[0] = ((string)args[0]).Replace("DATEPART(DayOfYear, ", "strftime('%j', ").Replace("DATEPART(Day, ", "strftime('%d', ");
            var result = call.MethodBase.Invoke(target, args);
            if (result is SqliteCommand)
                result = new SqlServer(result).GetTransparentProxy();
            return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
        }
    }
}
