// Part of the stand-in for the DevExpress grid (GridControl and its views): reads and writes the
// rows of whatever the grid is bound to (a DataTable, a BindingList<T>, any IList or IListSource,
// or just a row type given at design time) by field name, and reports when the rows change.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Field access to the rows of a grid's data source.</summary>
    internal sealed class GridDataSource
    {
        private static readonly object[] NoRows = new object[0];

        private IList _list = NoRows;
        private IBindingList _bindingList;
        private PropertyDescriptorCollection _properties = PropertyDescriptorCollection.Empty;
        private readonly Dictionary<string, PropertyDescriptor[]> _paths = new Dictionary<string, PropertyDescriptor[]>();

        /// <summary>Raised when rows are added, removed, moved or changed.</summary>
        public event EventHandler Changed;

        /// <summary>Binds to a new source; a Type gives no rows but the fields of that type.</summary>
        public void SetSource(object source)
        {
            if (_bindingList != null) _bindingList.ListChanged -= OnListChanged;
            _bindingList = null;
            _paths.Clear();
            if (source is Type rowType)
            {
                _list = NoRows;
                _properties = TypeDescriptor.GetProperties(rowType);
            }
            else if (source == null)
            {
                _list = NoRows;
                _properties = PropertyDescriptorCollection.Empty;
            }
            else
            {
                // A DataTable gives its DefaultView, whose rows are DataRowViews with one property per column.
                _list = ListBindingHelper.GetList(source) as IList ?? NoRows;
                _properties = ListBindingHelper.GetListItemProperties(_list);
                _bindingList = _list as IBindingList;
                if (_bindingList != null) _bindingList.ListChanged += OnListChanged;
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public int Count => _list.Count;

        public object GetRow(int index) => index >= 0 && index < _list.Count ? _list[index] : null;

        /// <summary>The field's value in the row, or null when the row or field does not exist.</summary>
        public object GetValue(int index, string fieldName)
        {
            PropertyDescriptor[] path = GetPath(fieldName);
            object value = GetRow(index);
            if (path == null) return null;
            foreach (PropertyDescriptor property in path)
            {
                if (value == null || value == DBNull.Value) return null;
                value = property.GetValue(value);
            }
            return value;
        }

        /// <summary>Writes the field, converting the value to the field's type where it can.</summary>
        public void SetValue(int index, string fieldName, object value)
        {
            PropertyDescriptor[] path = GetPath(fieldName);
            object owner = GetRow(index);
            if (path == null || owner == null) return;
            for (int i = 0; i < path.Length - 1 && owner != null; i++) owner = path[i].GetValue(owner);
            if (owner == null) return;
            PropertyDescriptor last = path[path.Length - 1];
            if (last.IsReadOnly) return;
            last.SetValue(owner, ConvertTo(value, last.PropertyType));
            if (owner is IEditableObject editable) editable.EndEdit();
            // A plain list does not report changes itself.
            if (_bindingList == null) Changed?.Invoke(this, EventArgs.Empty);
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || value == DBNull.Value) return type == typeof(object) || !type.IsValueType ? value : Activator.CreateInstance(type);
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(object) || target.IsInstanceOfType(value)) return value;
            if (target.IsEnum) return value is string text ? Enum.Parse(target, text) : Enum.ToObject(target, value);
            TypeConverter converter = TypeDescriptor.GetConverter(target);
            if (value is string s && converter.CanConvertFrom(typeof(string))) return converter.ConvertFromString(s);
            return Convert.ChangeType(value, target, System.Globalization.CultureInfo.CurrentCulture);
        }

        private PropertyDescriptor[] GetPath(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName)) return null;
            if (_paths.TryGetValue(fieldName, out PropertyDescriptor[] path)) return path;
            string[] parts = fieldName.Split('.');
            path = new PropertyDescriptor[parts.Length];
            PropertyDescriptorCollection properties = _properties;
            for (int i = 0; i < parts.Length; i++)
            {
                // A DataTable column may itself contain a dot, so the whole name is tried first.
                PropertyDescriptor property = i == 0 ? properties.Find(fieldName, true) : null;
                if (property != null) { path = new[] { property }; break; }
                property = properties.Find(parts[i], true);
                if (property == null) { path = null; break; }
                path[i] = property;
                properties = TypeDescriptor.GetProperties(property.PropertyType);
            }
            _paths[fieldName] = path;
            return path;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                // A DataTable got or lost a column.
                _properties = ListBindingHelper.GetListItemProperties(_list);
                _paths.Clear();
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
