/*
 * Converts each row of a DataTable into an object of a given class, filling the public fields and
 * properties that carry DataTableMappingColumnAttribute from the column with the attribute's name.
 * Values are converted with Convert.ChangeType to the attribute's ValueType, and database NULL is
 * replaced by the attribute's NullValue. The result is a List of the mapped class returned as
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace HelloAloha3.Common
{
    /// <summary>
    /// DataTableの列とマッピングするメンバーに付ける属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class DataTableMappingColumnAttribute : Attribute
    {
        public DataTableMappingColumnAttribute(string columnName, Type valueType)
        {
            ColumnName = columnName;
            ValueType = valueType;
        }

        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// メンバーの型
        /// </summary>
        public Type ValueType { get; set; }

        /// <summary>
        /// データベースのNULLに相当する値
        /// </summary>
        public object NullValue { get; set; }
    }

    /// <summary>
    /// DataTableをデータクラスのリストに変換する
    /// </summary>
    public class DataTableConverter
    {
        /// <summary>
        /// DataTableの各行からデータクラスのオブジェクトを作成し、List&lt;mappedClass&gt;で返す
        /// </summary>
        /// <param name="dt">変換元のDataTable</param>
        /// <param name="mappedClass">データクラス</param>
        /// <returns>List&lt;mappedClass&gt;</returns>
        public static object FromDataTable(DataTable dt, Type mappedClass)
        {
            // The list is built through reflection because the element type is only known at run
            // time; callers cast the returned object to List of their class.
            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(mappedClass));
            foreach (DataRow row in dt.Rows)
            {
                // The mapped class needs a public parameterless constructor, or CreateInstance
                // throws.
                object obj = Activator.CreateInstance(mappedClass);
                foreach (MemberInfo mi in mappedClass.GetMembers(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (!(mi is FieldInfo) && !(mi is PropertyInfo)) continue;
                    DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)Attribute.GetCustomAttribute(mi, typeof(DataTableMappingColumnAttribute));
                    // Members without the attribute, or whose column is absent from this table,
                    // keep the value the constructor gave them; so a class may map more columns
                    // than a given query returns.
                    if (att == null || !dt.Columns.Contains(att.ColumnName)) continue;

                    object val = row[att.ColumnName];
                    if (val == DBNull.Value)
                        val = att.NullValue == null ? null : Convert.ChangeType(att.NullValue, att.ValueType);
                    else
                        val = Convert.ChangeType(val, att.ValueType);

                    if (mi is FieldInfo) ((FieldInfo)mi).SetValue(obj, val);
                    else ((PropertyInfo)mi).SetValue(obj, val, null);
                }
                list.Add(obj);
            }
            return list;
        }
    }
}
