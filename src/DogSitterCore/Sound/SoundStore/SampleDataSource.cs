/*
 * A binding list of samples that, through ITypedList, shows data binding three fixed read-only
 * columns instead of Sample's own properties. Each column is a SampleColumn that reads its value
 * from a Sample through a delegate. The length column rounds to one decimal, so a 2.46 s sample
 * shows as 2.5.
 */
using System;
using System.ComponentModel;

namespace DogSitterCore.Sound.SoundStore
{
	/// <summary>
	/// The samples of a grid, newest first. The grids bind the columns "Time Date", "Length(s)"
	/// and "Sample Name", which this list gives to data binding.
	/// </summary>
	public class SampleDataSource : BindingList<Sample>, ITypedList
	{
		/// <summary>
		/// Built once and shared by every instance, since GetItemProperties hands back the same
		/// columns whatever accessors it is given.
		/// </summary>
		private static readonly PropertyDescriptorCollection COLUMNS = new PropertyDescriptorCollection(
			new PropertyDescriptor[] {
				new SampleColumn("Time Date", typeof(DateTime), s => s.Time),
				new SampleColumn("Length(s)", typeof(double), s => Math.Round(s.Length, 1)),
				new SampleColumn("Sample Name", typeof(string), s => s.Name)
			});

		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			return COLUMNS;
		}

		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			return GetType().Name;
		}

		private class SampleColumn : PropertyDescriptor
		{
			private readonly Type _type;
			private readonly Func<Sample, object> _value;

			public SampleColumn(string name, Type type, Func<Sample, object> value)
				: base(name, null)
			{
				_type = type;
				_value = value;
			}

			public override object GetValue(object component)
			{
				return _value((Sample)component);
			}

			public override Type ComponentType { get { return typeof(Sample); } }
			/// <summary>
			/// Together with the empty SetValue, this means a value edited in a grid cell is never
			/// written back to the Sample.
			/// </summary>
			public override bool IsReadOnly { get { return true; } }
			public override Type PropertyType { get { return _type; } }
			public override bool CanResetValue(object component) { return false; }
			public override void ResetValue(object component) { }
			public override void SetValue(object component, object value) { }
			public override bool ShouldSerializeValue(object component) { return false; }
		}
	}
}
