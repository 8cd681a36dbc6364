/*
 * Passes sample-store change notifications on to a SampleDataSource. Once the form has a window
 * handle, each change is queued onto the form's UI thread with BeginInvoke; before that, it is
 * applied directly. New samples are inserted at index 0, and the grid is then scrolled to its
 * first row.
 */
using System.Windows.Forms;
using DogSitterCore.Sound.SoundStore;

namespace DrataRo {
	public class SampleSourceListener : ISampleStoreListener {
		public delegate void AddSampleDelegate(int index, Sample sample);
		public delegate void ClearAllDelegate();
		public delegate void RemoveAtDelegate(int index);
		public delegate void ScrollVisible();

		private SampleDataSource _dataSource;
		private Form _form;
		private DataGridView _view;

		public SampleSourceListener(Form form,SampleDataSource dataSource,DataGridView view) {
			this._view = view;
			this._form = form;
			this._dataSource = dataSource;
		}

		public void Add(Sample sample) {
			if (this._form.IsHandleCreated) {
				AddSampleDelegate dlg = new AddSampleDelegate(_dataSource.Insert);
				// BeginInvoke queues the insert without waiting for it. The scroll queued next
				// runs after the insert, so row 0 exists when it is scrolled to.
				this._form.BeginInvoke(dlg, new object[] { 0, sample });
				ScrollVisible scroll = new ScrollVisible(this.scrollFirstRowVisible);
				this._form.BeginInvoke(scroll);
				
			} else {
				// With no handle there is no window to post to, so the change is made on the
				// calling thread.
				this._dataSource.Insert(0, sample);
			}
		}

		private void scrollFirstRowVisible() {
			this._view.FirstDisplayedCell = this._view[0, 0];
		}

		public void ClearAll() {
			if (this._form.IsHandleCreated) {
				ClearAllDelegate dlg = new ClearAllDelegate(_dataSource.Clear);
				this._form.BeginInvoke(dlg);
			} else {
				this._dataSource.Clear();
			}
		}

		public void RemoveAt(int index) {
			if (this._form.IsHandleCreated) {
				RemoveAtDelegate dlg = new RemoveAtDelegate(_dataSource.RemoveAt);
				this._form.BeginInvoke(dlg, new object[] { index });
			} else {
				this._dataSource.RemoveAt(index);
			}
		}
	}
}
