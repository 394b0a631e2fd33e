/*
 * Holds the schema for a new database and the statements that move an older one up to DBVERSION.
 * GetUpdateSqlList keeps each statement whose version is above the caller's current version and no
 * higher than DBVERSION, and GetUpdateSql joins them with ";\n" into one script. With current
 * 1.0.0 and a DBVERSION of 1.1.0 or higher, the Printed column is added; with current 1.1.0 the
 * result is an empty string.
 */
using System;
using System.Collections.Generic;
using Common;

namespace DataProvider
{
    public class SQLScript
    {
        public static Version DBVERSION = new Version(Version.VERSION_PLUS);

        public static string GetUpdateSql(Version current)
        {
            return string.Join(";\n", GetUpdateSqlList(current).Values);
        }

        private static Dictionary<Version, string> GetUpdateSqlList(Version current)
        {
            var all = new Dictionary<Version, string>
            {
                { new Version("1.1.0"), "alter table PrintRecord add column Printed integer not null default 0" },
            };
            var list = new Dictionary<Version, string>();
            foreach (var kv in all)
                if (kv.Key.CompareTo(current) > 0 && kv.Key.CompareTo(DBVERSION) <= 0) list.Add(kv.Key, kv.Value);
            return list;
        }

        /// <summary>
        /// A new database already has the Printed column and is stamped with DBVERSION at creation,
        /// so the 1.1.0 statement never runs against it; a column added to this script also needs a
        /// matching entry in the upgrade list for existing files.
        /// </summary>
        internal static string ConfigDatabaseCreate = @"
            --DatabaseCreate
            create table Config(Key text primary key, Value text);
            create table Class(Id text primary key, Name text not null);
            create table Kinder(Id text primary key, Name text not null, Category text not null default '');
            create table Goods(Id text primary key, Name text not null, Type text not null default '', Price real not null default 0);
            create table Account(Name text primary key, Password text not null default '');
            insert into Account(Name, Password) values('admin', '');
            create table PurchaseNo(year integer, month integer, day integer, ClassId text not null default '', No integer not null,
                primary key(year, month, day, ClassId));
            create table PrintRecord(Id text primary key, No text, DateTime text, ClassId text not null default '', ClassName text,
                KinderName text, Amount real, PayType text, People1 text, People2 text, User text,
                Printed integer not null default 0, IsDisabled integer not null default 0);
            create table PrintRecordDetail(Id integer primary key autoincrement, PrintRecordId text, Idx integer, Name text,
                Type text, Price real, Quantity real, DePrice real, DeQuantity real, Amount real);
        ";
    }
}
