// A stand-in for SQL Server (TDS 7.4 without TLS, SQL Browser) that hands stored-procedure calls on to MariaDB.
// This file: the bridge to MariaDB (MySqlConnector). It binds the RPC parameters by name to the procedure's
// parameters (information_schema.PARAMETERS), runs CALL, and writes the result sets, the rows affected, the
// return status (the procedure's OUT RETURN_VALUE), the output parameters and any error back as TDS tokens.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using MySqlConnector;

namespace SqlServerStandIn
{
    sealed class MariaDbBridge
    {
        const string OutColumnPrefix = "__tds_out_";
        readonly string connectionString;
        readonly string database;

        public MariaDbBridge(string connectionString)
        {
            var b = new MySqlConnectionStringBuilder(connectionString) { AllowUserVariables = true };
            this.connectionString = b.ConnectionString;
            database = b.Database;
        }

        public string Database { get { return database; } }

        sealed class Formal { public string Name, Mode; }

        /// <summary>Runs one RPC call and writes its reply tokens, ending with DONEPROC.</summary>
        public void Call(string procName, List<RpcParam> args, BinaryWriter w, Session session)
        {
            // "dbo.Name", "[dbo].[Name]" or "PPDB.dbo.Name" all name the procedure Name
            string name = procName.Split('.').Last().Trim('[', ']', ' ');
            bool anyResultSet = false;
            try
            {
                using (var conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    string realName;
                    var formals = ReadParameters(conn, name, out realName);
                    if (formals == null)
                    {
                        session.Error(w, 2812, 62, "Could not find stored procedure '" + procName + "'.", "", 0xFE);
                        return;
                    }

                    // bind the client's parameters by name (case-insensitive, as SQL Server does)
                    var given = new RpcParam[formals.Count];
                    var formalOf = new int[args.Count];
                    for (int i = 0; i < args.Count; i++)
                    {
                        string bare = args[i].Name.TrimStart('@');
                        int j = formals.FindIndex(f => string.Equals(f.Name, bare, StringComparison.OrdinalIgnoreCase));
                        if (j < 0)
                        {
                            session.Error(w, 8145, 2, args[i].Name + " is not a parameter for procedure " + realName + ".", realName, 0xFE);
                            return;
                        }
                        if (args[i].IsOutput && formals[j].Mode == "IN")
                        {
                            session.Error(w, 8162, 2, "The formal parameter \"" + args[i].Name + "\" was not declared as an OUTPUT parameter, but the actual parameter passed in requested output.", realName, 0xFE);
                            return;
                        }
                        given[j] = args[i];
                        formalOf[i] = j;
                    }

                    // SET @_tds_oN=..; CALL `db`.`proc`(@pN, @_tds_oN, ..); SELECT @_tds_oN AS __tds_out_N, ..
                    var cmd = new MySqlCommand { Connection = conn, CommandTimeout = 0 };
                    var sets = new List<string>();
                    var callArgs = new List<string>();
                    var outs = new List<string>();
                    for (int j = 0; j < formals.Count; j++)
                    {
                        object value = given[j] == null ? DBNull.Value : given[j].Value;
                        string p = "@p" + j;
                        if (formals[j].Mode == "IN")
                        {
                            cmd.Parameters.AddWithValue(p, value);
                            callArgs.Add(p);
                            continue;
                        }
                        string v = "@_tds_o" + j;
                        if (formals[j].Mode == "INOUT" && !(value is DBNull)) { cmd.Parameters.AddWithValue(p, value); sets.Add(v + "=" + p); }
                        else sets.Add(v + "=NULL");
                        callArgs.Add(v);
                        outs.Add(v + " AS `" + OutColumnPrefix + j + "`");
                    }
                    cmd.CommandText = (sets.Count > 0 ? "SET " + string.Join(", ", sets) + "; " : "")
                        + "CALL " + Quote(database) + "." + Quote(realName) + "(" + string.Join(", ", callArgs) + ")"
                        + (outs.Count > 0 ? "; SELECT " + string.Join(", ", outs) : "");

                    var outValues = new object[formals.Count];
                    int affected;
                    using (var r = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (r.FieldCount == 0) continue;
                            if (r.GetName(0).StartsWith(OutColumnPrefix, StringComparison.Ordinal))
                            {
                                if (!r.Read()) continue;
                                for (int c = 0; c < r.FieldCount; c++)
                                    outValues[int.Parse(r.GetName(c).Substring(OutColumnPrefix.Length))] = r.GetValue(c);
                                continue;
                            }
                            SendResultSet(r, w);
                            anyResultSet = true;
                        } while (r.NextResult());
                        affected = r.RecordsAffected;
                    }

                    // the trailing tokens are built first, so that a failed conversion cannot leave half a token behind
                    var tail = new MemoryStream();
                    var t = new BinaryWriter(tail);
                    // MariaDB reports the last statement's count; a bare 0 after a SELECT means "no count", as in SQL Server
                    if (affected > 0 || (affected == 0 && !anyResultSet))
                        Tokens.Done(t, 0xFF, Tokens.DoneMore | Tokens.DoneCount, Tokens.CmdUpdate, affected);
                    int rv = formals.FindIndex(f => string.Equals(f.Name, "RETURN_VALUE", StringComparison.OrdinalIgnoreCase));
                    object status = rv < 0 ? null : outValues[rv];
                    Tokens.ReturnStatus(t, status == null || status is DBNull ? 0 : Convert.ToInt32(status));
                    for (int i = 0; i < args.Count; i++)
                        if (args[i].IsOutput)
                            Tokens.ReturnValue(t, (ushort)i, args[i].Name, args[i].Type.ForOutput(), outValues[formalOf[i]]);
                    Tokens.Done(t, 0xFE, 0, 0, 0);
                    w.Write(tail.GetBuffer(), 0, (int)tail.Length);
                }
            }
            catch (MySqlException e)
            {
                session.Error(w, e.Number != 0 ? e.Number : 50000, 1, e.Message, name, 0xFE);
            }
            catch (Exception e) when (!(e is IOException))
            {
                session.Error(w, 50000, 1, "SQL Server stand-in: " + e.Message, name, 0xFE);
            }
        }

        static string Quote(string identifier) { return "`" + identifier.Replace("`", "``") + "`"; }

        /// <summary>The procedure's parameters in order, or null when there is no such procedure.</summary>
        List<Formal> ReadParameters(MySqlConnection conn, string name, out string realName)
        {
            realName = null;
            var cmd = new MySqlCommand(
                "SELECT r.ROUTINE_NAME, p.PARAMETER_NAME, p.PARAMETER_MODE FROM information_schema.ROUTINES r " +
                "LEFT JOIN information_schema.PARAMETERS p ON p.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA " +
                "AND p.SPECIFIC_NAME = r.SPECIFIC_NAME AND p.ROUTINE_TYPE = 'PROCEDURE' " +
                "WHERE r.ROUTINE_SCHEMA = @db AND r.ROUTINE_NAME = @name AND r.ROUTINE_TYPE = 'PROCEDURE' " +
                "ORDER BY p.ORDINAL_POSITION", conn);
            cmd.Parameters.AddWithValue("@db", database);
            cmd.Parameters.AddWithValue("@name", name);
            List<Formal> list = null;
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    if (list == null) { list = new List<Formal>(); realName = r.GetString(0); }
                    if (!r.IsDBNull(1)) list.Add(new Formal { Name = r.GetString(1), Mode = r.GetString(2).ToUpperInvariant() });
                }
            return list;
        }

        /// <summary>COLMETADATA, the ROWs and a DONEINPROC with the row count.</summary>
        static void SendResultSet(MySqlDataReader r, BinaryWriter w)
        {
            int n = r.FieldCount;
            var names = new string[n];
            var types = new TypeInfo[n];
            DataTable schema = r.GetSchemaTable();
            for (int i = 0; i < n; i++)
            {
                names[i] = r.GetName(i);
                DataRow s = schema.Rows[i];
                types[i] = ColumnType(r.GetFieldType(i), AsInt(s["ColumnSize"]), AsInt(s["NumericPrecision"]), AsInt(s["NumericScale"]));
            }
            Tokens.ColMetadata(w, names, types);
            var row = new MemoryStream();
            var rw = new BinaryWriter(row);
            long count = 0;
            while (r.Read())
            {
                row.SetLength(0);
                rw.Write((byte)0xD1);
                for (int i = 0; i < n; i++) types[i].WriteValue(rw, r.IsDBNull(i) ? null : r.GetValue(i));
                w.Write(row.GetBuffer(), 0, (int)row.Length);
                count++;
            }
            Tokens.Done(w, 0xFF, Tokens.DoneMore | Tokens.DoneCount, Tokens.CmdSelect, count);
        }

        static int AsInt(object o) { return o == null || o is DBNull ? 0 : Convert.ToInt32(o); }

        /// <summary>The TDS column type for a MariaDB column (always a nullable type).</summary>
        static TypeInfo ColumnType(Type t, int size, int precision, int scale)
        {
            if (t == typeof(bool)) return new TypeInfo(TypeInfo.BitN, 1);
            if (t == typeof(byte)) return new TypeInfo(TypeInfo.IntN, 1);
            if (t == typeof(sbyte) || t == typeof(short)) return new TypeInfo(TypeInfo.IntN, 2);
            if (t == typeof(ushort) || t == typeof(int)) return new TypeInfo(TypeInfo.IntN, 4);
            if (t == typeof(uint) || t == typeof(long)) return new TypeInfo(TypeInfo.IntN, 8);
            if (t == typeof(ulong)) return new TypeInfo(TypeInfo.DecimalN, 17, 20, 0);
            if (t == typeof(float)) return new TypeInfo(TypeInfo.FltN, 4);
            if (t == typeof(double)) return new TypeInfo(TypeInfo.FltN, 8);
            if (t == typeof(decimal))
            {
                if (precision == 19 && scale == 4) return new TypeInfo(TypeInfo.MoneyN, 8); // MariaDB's stand-in for MONEY
                precision = precision <= 0 ? 38 : Math.Min(precision, 38);
                return new TypeInfo(TypeInfo.DecimalN, 17, (byte)precision, (byte)Math.Min(Math.Max(scale, 0), Math.Min(precision, 28)));
            }
            if (t == typeof(DateTime)) return new TypeInfo(TypeInfo.DateTimN, 8);
            if (t == typeof(Guid)) return new TypeInfo(TypeInfo.Guid, 16);
            if (t == typeof(byte[])) return new TypeInfo(TypeInfo.BigVarBinary, size > 0 && size <= 8000 ? size : 0xFFFF);
            // strings and everything else (TIME, ENUM, JSON, ...) as NVARCHAR, PLP when it may exceed 4000 characters
            return new TypeInfo(TypeInfo.NVarChar, size > 0 && size <= 4000 ? size * 2 : 0xFFFF);
        }
    }
}
