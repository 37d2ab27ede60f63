/*
 * Copies values between data-class instances by matching the column names declared on their public
 * fields and properties through DataTableMappingColumnAttribute, and reads or resets each member's
 * declared null-equivalent value. Every routine scans public instance fields first and then public
 * instance properties, and uses only the first such attribute found on a member.
 * ConvertMappedObjectList builds a new typed list and fills each element through
 * TransportMappedObject. ClearMappedObject, IsNull and GetNullValue interpret the attribute's
 * NullValue and ValueType, so a member can hold a value such as -1 in place of null. All methods
 * are static, keep no state and work only on the object or type passed in.
 */
using System;
using System.Collections.Generic;

namespace HelloAloha3.Common
{
    /// <summary>
    /// DataTableの列とマッピングする際に使用するユーティリティクラス
    /// </summary>
    public class DataTableMappingUtil
    {
        /// <summary>
        /// データクラスのオブジェクトのリストを別のデータクラスのリストにコピーする
        /// </summary>
        /// <param name="srcMappedObjList">複数のエンティティからなるリスト。List&lt;T&gt;である必要があります。</param>
        /// <param name="destMappedClass">コピー先のデータクラス</param>
        /// <returns>複写後のリスト</returns>
        public static Object ConvertMappedObjectList(Object srcMappedObjList, Type destMappedClass)
        {
            // typeof(List<>) is already the open generic definition, so t is List<> and t2 becomes
            // List<destMappedClass>; the new list is then filled through its Add method, found by
            // reflection.
            Type t = typeof(System.Collections.Generic.List<>).GetGenericTypeDefinition();
            Type t2 = t.MakeGenericType(destMappedClass);
            Object destList = Activator.CreateInstance(t2);
            System.Reflection.MethodInfo miAdd = destList.GetType().GetMethod("Add");
            // GetGenericArguments returns an empty array for a non-generic type, so a non-generic
            // source throws here before anything is copied.
            Type srcType = srcMappedObjList.GetType().GetGenericArguments()[0];
            // The source is read only through a Count property and an indexer named Item that
            // takes an int, so it must be a type with both, such as List<T>.
            System.Reflection.PropertyInfo piCount = srcMappedObjList.GetType().GetProperty("Count");
            System.Reflection.PropertyInfo piItem = srcMappedObjList.GetType().GetProperty("Item");
            int ct = (int)piCount.GetValue(srcMappedObjList, null);
            // An empty source returns an empty List<destMappedClass>, not null.
            if (ct == 0) return destList;

            for (int i = 0; i < ct; i++)
            {
                Object srcObj = piItem.GetValue(srcMappedObjList, new Object[] { i });
                // destMappedClass needs a public parameterless constructor; each element gets a
                // fresh instance, so dest members with no matching column keep their constructor
                // defaults.
                Object destObj = Activator.CreateInstance(destMappedClass);
                TransportMappedObject(srcObj, destObj);
                miAdd.Invoke(destList, new object[] { destObj });
            }
            return destList;
        }

        /// <summary>
        /// 同じ列名にマッピングされたメンバーの値を別のデータクラスへコピーする
        /// </summary>
        /// <param name="srcMappedObj">コピー元データクラス</param>
        /// <param name="destMappedObj">コピー先データクラス</param>
        public static void TransportMappedObject(Object srcMappedObj, Object destMappedObj)
        {
            // Source values are keyed by ColumnName using the default case-sensitive comparer;
            // properties are read after fields, so a property mapped to the same column as a field
            // overwrites the field's value.
            Dictionary<string, Object> hash = new Dictionary<string, object>();

            // field
            Type t = srcMappedObj.GetType();
            System.Reflection.FieldInfo[] fii = t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (System.Reflection.FieldInfo fi in fii)
            {
                object[] atts = fi.GetCustomAttributes(typeof(DataTableMappingColumnAttribute), true);
                if (atts.Length > 0)
                {
                    DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)atts[0];
                    // Example: a source field mapped to column "phone_number" holding "0123"
                    // stores hash["phone_number"] = "0123", which is later written to any dest
                    // member mapped to "phone_number".
                    hash[att.ColumnName] = fi.GetValue(srcMappedObj);
                }
            }
            // property
            System.Reflection.PropertyInfo[] pii = t.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (System.Reflection.PropertyInfo pi in pii)
            {
                object[] atts = pi.GetCustomAttributes(typeof(DataTableMappingColumnAttribute), true);
                if (atts.Length > 0)
                {
                    DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)atts[0];
                    hash[att.ColumnName] = pi.GetValue(srcMappedObj, null);
                }
            }

            // The second pass writes into the destination: only members whose column is present in
            // hash are set, and all others are left untouched. Values are assigned as they are,
            // without conversion, so SetValue throws when the dest member's type cannot hold the
            // source value.
            t = destMappedObj.GetType();
            fii = t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (System.Reflection.FieldInfo fi in fii)
            {
                object[] atts = fi.GetCustomAttributes(typeof(DataTableMappingColumnAttribute), true);
                if (atts.Length > 0)
                {
                    DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)atts[0];
                    if (hash.ContainsKey(att.ColumnName))
                    {
                        Object val = hash[att.ColumnName];
                        fi.SetValue(destMappedObj, val);
                    }
                }
            }

            pii = t.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (System.Reflection.PropertyInfo pi in pii)
            {
                object[] atts = pi.GetCustomAttributes(typeof(DataTableMappingColumnAttribute), true);
                if (atts.Length > 0)
                {
                    DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)atts[0];
                    if (hash.ContainsKey(att.ColumnName))
                    {
                        Object val = hash[att.ColumnName];
                        // A mapped dest property with no setter makes SetValue throw, and the
                        // members already set before it keep their new values.
                        pi.SetValue(destMappedObj, val, null);
                    }
                }
            }
        }

        /// <summary>
        /// データクラスのインスタンスでマッピングされたメンバーに
        /// null相当の値を設定する
        /// </summary>
        /// <param name="mappedObj">対象とするデータクラスのインスタンス</param>
        public static void ClearMappedObject(Object mappedObj)
        {
            // Every mapped field and property receives its declared NullValue: null, DBNull.Value,
            // or NullValue converted to ValueType with Convert.ChangeType. For example, a
            // NullValue of -1 with ValueType double stores -1.0. Members without the attribute are
            // left unchanged.
            Type t = mappedObj.GetType();
            System.Reflection.FieldInfo[] fii = t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (System.Reflection.FieldInfo fi in fii)
            {
                object[] atts = fi.GetCustomAttributes(typeof(DataTableMappingColumnAttribute), true);
                if (atts.Length > 0)
                {
                    DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)atts[0];
                    // Convert.ChangeType throws when NullValue cannot be converted to ValueType,
                    // and SetValue throws when the converted value does not fit the member's type.
                    if (att.NullValue == null) fi.SetValue(mappedObj, null);
                    else if (att.NullValue == DBNull.Value) fi.SetValue(mappedObj, DBNull.Value);
                    else fi.SetValue(mappedObj, Convert.ChangeType(att.NullValue, att.ValueType));
                }
            }
            System.Reflection.PropertyInfo[] pii = t.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (System.Reflection.PropertyInfo pi in pii)
            {
                object[] atts = pi.GetCustomAttributes(typeof(DataTableMappingColumnAttribute), true);
                if (atts.Length > 0)
                {
                    DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)atts[0];
                    if (att.NullValue == null) pi.SetValue(mappedObj, null, null);
                    else if (att.NullValue == DBNull.Value) pi.SetValue(mappedObj, DBNull.Value, null);
                    else pi.SetValue(mappedObj, Convert.ChangeType(att.NullValue, att.ValueType), null);
                }
            }
        }

        /// <summary>
        /// マッピングしているデータクラスで扱うカラムと型の対を取得する
        /// </summary>
        /// <param name="mappedClass">データクラス</param>
        /// <returns>キーに名称、値に型を格納したディクショナリ</returns>
        public static Dictionary<string, Type> GetMappingColumnTypeList(Type mappedClass)
        {
            // Keys are case-insensitive, and Add throws ArgumentException when two mapped members
            // share a column name, even one differing only in case (such as "Name" and "name").
            // TransportMappedObject instead keeps the last value it reads. Each value is the
            // attribute's ValueType, not the member's declared type.
            Dictionary<string, Type> hash = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            System.Reflection.FieldInfo[] fii = mappedClass.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (System.Reflection.FieldInfo fi in fii)
            {
                object[] atts = fi.GetCustomAttributes(typeof(DataTableMappingColumnAttribute), true);
                if (atts.Length > 0)
                {
                    DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)atts[0];
                    hash.Add(att.ColumnName, att.ValueType);
                }
            }

            System.Reflection.PropertyInfo[] pii = mappedClass.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (System.Reflection.PropertyInfo pi in pii)
            {
                object[] atts = pi.GetCustomAttributes(typeof(DataTableMappingColumnAttribute), true);
                if (atts.Length > 0)
                {
                    DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)atts[0];
                    hash.Add(att.ColumnName, att.ValueType);
                }
            }

            return hash;
        }

        /// <summary>
        /// 指定したメンバがマッピングされていさえすればnullかどうか
        /// </summary>
        /// <param name="mappedObj">対象データクラスのインスタンス</param>
        /// <param name="fieldName">フィールド名</param>
        /// <returns></returns>
        public static bool IsNull(Object mappedObj, String fieldName)
        {
            // The member is looked up by its member name (case-sensitive, public instance), not by
            // its column name, and a field is found before a property with the same name.
            Type t = mappedObj.GetType();
            System.Reflection.FieldInfo fi = t.GetField(fieldName,
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            if (fi != null)
            {
                // フィールドの時
                object[] atts = fi.GetCustomAttributes(typeof(DataTableMappingColumnAttribute), true);
                if (atts.Length > 0)
                {
                    DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)atts[0];
                    object val = fi.GetValue(mappedObj);
                    // The checks run in this order: an actual null or DBNull counts as null; a
                    // member that declares no non-null NullValue is otherwise never null; any
                    // other value is compared with NullValue converted to ValueType. Example: an
                    // int member holding -1 with NullValue -1 and ValueType int returns true, and
                    // one holding 0 returns false.
                    if (val == null || val == DBNull.Value) return true;
                    if (att.NullValue == null || att.NullValue == DBNull.Value) return false;
                    // object.Equals compares the boxed values including their type, so if
                    // ValueType differs from the member's runtime type (long against int, say), an
                    // equal number still returns false.
                    return object.Equals(val, Convert.ChangeType(att.NullValue, att.ValueType));
                }
                else
                {
                    // nullマッピングじゃない
                    return false;
                }
            }
            else
            {
                // A property is tried only when no public field has this name, and it is judged by
                // the same rules as a field.
                System.Reflection.PropertyInfo pi = t.GetProperty(fieldName,
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                if (pi != null)
                {
                    // プロパティの時
                    object[] atts = pi.GetCustomAttributes(typeof(DataTableMappingColumnAttribute), true);
                    if (atts.Length > 0)
                    {
                        DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)atts[0];
                        object val = pi.GetValue(mappedObj, null);
                        if (val == null || val == DBNull.Value) return true;
                        if (att.NullValue == null || att.NullValue == DBNull.Value) return false;
                        return object.Equals(val, Convert.ChangeType(att.NullValue, att.ValueType));
                    }
                    else
                    {
                        // nullマッピングじゃない
                        return false;
                    }
                }
                else
                {
                    // フィールド名が不正な時
                    return false;
                }
            }
        }

        /// <summary>
        /// 指定したメンバーがマッピングされていればそのnull相当の値を取得する
        /// （このデータクラスで扱われるデータベース側のnullを示す
        /// ものではなく、このデータクラスで扱っているnull相当のもの）
        /// </summary>
        /// <param name="mappedObj">対象データクラスのインスタンス</param>
        /// <param name="fieldName">フィールド名</param>
        /// <returns></returns>
        public static Object GetNullValue(Object mappedObj, String fieldName)
        {
            // The instance's runtime type is passed on, so members declared only on a derived
            // class are found.
            Type t = mappedObj.GetType();
            return GetNullValue(t, fieldName);
        }

        /// <summary>
        /// 指定したメンバーがマッピングされていればそのnull相当の値を取得する
        /// （このデータクラスで扱われるデータベース側のnullを示す
        /// ものではなく、このデータクラスで扱っているnull相当のもの）
        /// </summary>
        /// <param name="mappedClass">対象とするデータクラス</param>
        /// <param name="fieldName">フィールド名</param>
        /// <returns></returns>
        public static Object GetNullValue(Type mappedClass, String fieldName)
        {
            // The NullValue is returned exactly as declared, without the ValueType conversion that
            // ClearMappedObject and IsNull apply. Null comes back in three cases that a caller
            // cannot tell apart: the declared NullValue is null, the member is not mapped, or no
            // such member exists.
            System.Reflection.FieldInfo fi = mappedClass.GetField(fieldName,
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            if (fi != null)
            {
                // フィールドの時
                object[] atts = fi.GetCustomAttributes(typeof(DataTableMappingColumnAttribute), true);
                if (atts.Length > 0)
                {
                    DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)atts[0];
                    return att.NullValue;
                }
                else
                {
                    // nullマッピングじゃない
                    return null;
                }
            }
            else
            {
                System.Reflection.PropertyInfo pi = mappedClass.GetProperty(fieldName,
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                if (pi != null)
                {
                    // プロパティの時
                    object[] atts = pi.GetCustomAttributes(typeof(DataTableMappingColumnAttribute), true);
                    if (atts.Length > 0)
                    {
                        DataTableMappingColumnAttribute att = (DataTableMappingColumnAttribute)atts[0];
                        return att.NullValue;
                    }
                    else
                    {
                        // nullマッピングじゃない
                        return null;
                    }
                }
                else
                {
                    // フィールド名が不正な時
                    return null;
                }
            }
        }
    }
}
