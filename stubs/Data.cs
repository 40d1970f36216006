// Stand-in for the GeneXus .NET data layer and for SQL Server: the cursors' T-SQL runs on
// SQLite through Mono.Data.Sqlite, with the two T-SQL forms SQLite lacks turned into its own.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;
using Mono.Data.Sqlite;

namespace GeneXus.Data
{
   public interface IGxDataStore
   {
   }

   /// <summary>One SQLite database file, opened at its first use.</summary>
   public class GxDataStore : IGxDataStore
   {
      SqliteConnection connection;

      public GxDataStore( string dataSource ) { DataSource = dataSource; }

      public string DataSource { get; set; }

      internal SqliteConnection Connection
      {
         get
         {
            if (connection == null)
            {
               connection = new SqliteConnection("Data Source=" + DataSource + ";Default Timeout=30");
               connection.Open();
            }
            return connection;
         }
      }

      public void Close( )
      {
         if (connection != null)
            connection.Dispose();
         connection = null;
      }
   }

   public static class DataStoreUtil
   {
      // Read once: after System.Web starts in a process, ConfigurationManager answers from the
      // web configuration instead.
      static string defaultDataSource;

      /// <summary>The database file is named by the DataStore-Default-File setting of the program's .config.</summary>
      public static void LoadDataStores( IGxContext context )
      {
         if (defaultDataSource == null)
            defaultDataSource = ConfigurationManager.AppSettings["DataStore-Default-File"];
         context.AddDataStore("Default", new GxDataStore(defaultDataSource));
      }
   }
}

namespace GeneXus.Data.NTier
{
   public enum GXType { Int16, Int32, Int64, Decimal, Date, DateTime, VarChar }
   public enum GxErrorMask { GX_NOMASK }
   public enum GxCacheFrequency { OFF }

   public interface IFieldGetter
   {
      short getShort( int id );
      int getInt( int id );
      long getLong( int id );
      decimal getDecimal( int id );
      string getVarchar( int id );
      DateTime getGXDate( int id );
      DateTime getGXDateTime( int id );
      bool wasNull( int id );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
   }

   public abstract class DataStoreHelperBase
   {
   }

   public class ParDef
   {
      public ParDef( string name, GXType type, int length, int decimals ) { Name = name; Type = type; }
      public string Name { get; }
      public GXType Type { get; }
   }

   public class CursorDef
   {
      static readonly Regex noLock = new Regex(@"\s*WITH\s*\(\s*NOLOCK\s*\)", RegexOptions.IgnoreCase);
      static readonly Regex datePart = new Regex(@"DATEPART\(\s*(year|month|day)\s*,\s*([^)]*?)\s*\)", RegexOptions.IgnoreCase);
      static readonly Dictionary<string, string> strftimeFormat = new Dictionary<string, string> { {"year", "%Y"}, {"month", "%m"}, {"day", "%d"} };

      public CursorDef( string name, string stmt, bool hasNestedCursor, GxErrorMask mask, bool hold, IDataStoreHelper parent, Object[] parmDefs, int blockSize, GxCacheFrequency cacheFrequency, bool forFirst, bool hasDynamicParms )
         : this(name, stmt, mask, parmDefs)
      {
      }

      public CursorDef( string name, string stmt, GxErrorMask mask, Object[] parmDefs )
      {
         Name = name;
         ParmDefs = parmDefs;
         // SQL Server's WITH (NOLOCK) table hint is removed, since SQLite rejects it.
         // DATEPART(year|month|day, x) becomes strftime with %Y, %m or %d. SQLite's strftime
         // returns zero-padded text, such as '01', whereas SQL Server's DATEPART returns an
         // integer, so comparisons against numbers can differ from SQL Server.
         Stmt = datePart.Replace(noLock.Replace(stmt, ""), m => "strftime('" + strftimeFormat[m.Groups[1].Value.ToLowerInvariant()] + "', " + m.Groups[2].Value + ")");
      }

      public string Name { get; }
      /// <summary>The statement as SQLite runs it.</summary>
      public string Stmt { get; }
      public Object[] ParmDefs { get; }
   }

   public interface ICursor
   {
   }

   public abstract class Cursor : ICursor
   {
      protected readonly CursorDef def;
      internal SqliteDataReader reader;
      internal short status;

      protected Cursor( CursorDef def ) { this.def = def; }

      internal SqliteCommand Command( SqliteConnection connection, Object[] parms )
      {
         SqliteCommand cmd = new SqliteCommand(def.Stmt, connection);
         for (int i = 0; i < def.ParmDefs.Length; i++)
         {
            ParDef p = (ParDef)def.ParmDefs[i];
            object v = parms[i];
            if (p.Type == GXType.Date)
               v = ((DateTime)v).Date;
            cmd.Parameters.AddWithValue("@" + p.Name, v);
         }
         return cmd;
      }

      internal abstract void execute( SqliteConnection connection, Object[] parms );

      internal void close( )
      {
         if (reader != null)
            reader.Dispose();
         reader = null;
      }
   }

   /// <summary>A SELECT read row by row.</summary>
   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base(def) { }

      internal override void execute( SqliteConnection connection, Object[] parms )
      {
         close();
         reader = Command(connection, parms).ExecuteReader();
      }
   }

   /// <summary>An INSERT, UPDATE or DELETE. Status 1 means the key already exists.</summary>
   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def ) : base(def) { }

      internal override void execute( SqliteConnection connection, Object[] parms )
      {
         status = 0;
         try
         {
            Command(connection, parms).ExecuteNonQuery();
         }
         catch (SqliteException e) when (e.ErrorCode == SQLiteErrorCode.Constraint)
         {
            // SQLite reports a duplicate key and a NOT NULL, CHECK or foreign-key failure under
            // this one Constraint code, so any of them sets status 1 here. SQL Server tells a
            // duplicate key apart from those by its own error numbers.
            status = 1;
         }
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor, Object[] parms );
      short getStatus( int cursor );
      void readNext( int cursor );
      void close( int cursor );
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      readonly IGxContext context;
      readonly IDataStoreHelper helper;
      readonly Object[][] buffers;
      readonly ICursor[] cursors;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
      }

      public void execute( int cursor, Object[] parms )
      {
         Cursor c = (Cursor)cursors[cursor];
         c.execute(((GxDataStore)context.GetDataStore("Default")).Connection, parms);
         if (c is ForEachCursor)
            readNext(cursor);
      }

      /// <summary>101 once a SELECT has no more rows.</summary>
      public short getStatus( int cursor ) { return ((Cursor)cursors[cursor]).status; }

      public void readNext( int cursor )
      {
         Cursor c = (Cursor)cursors[cursor];
         if (c.reader.Read())
         {
            c.status = 0;
            helper.getResults(cursor, new SqliteFieldGetter(c.reader), buffers[cursor]);
         }
         else
         {
            c.status = 101;
         }
      }

      public void close( int cursor ) { ((Cursor)cursors[cursor]).close(); }
   }
}

namespace GeneXus.Data.NTier.ADO
{
   using GeneXus.Data.NTier;

   /// <summary>Reads the current row by 1-based column number; a NULL reads as the type's empty value.</summary>
   internal class SqliteFieldGetter : IFieldGetter
   {
      readonly SqliteDataReader reader;

      public SqliteFieldGetter( SqliteDataReader reader ) { this.reader = reader; }

      public bool wasNull( int id ) { return reader.IsDBNull(id - 1); }
      public short getShort( int id ) { return (short)getLong(id); }
      public int getInt( int id ) { return (int)getLong(id); }
      public long getLong( int id ) { return wasNull(id) ? 0 : Convert.ToInt64(reader.GetValue(id - 1), CultureInfo.InvariantCulture); }
      public decimal getDecimal( int id ) { return wasNull(id) ? 0 : Convert.ToDecimal(reader.GetValue(id - 1), CultureInfo.InvariantCulture); }
      public string getVarchar( int id ) { return wasNull(id) ? "" : Convert.ToString(reader.GetValue(id - 1), CultureInfo.InvariantCulture); }
      public DateTime getGXDate( int id ) { return getGXDateTime(id).Date; }
      public DateTime getGXDateTime( int id ) { return wasNull(id) ? DateTime.MinValue : reader.GetDateTime(id - 1); }
   }
}
