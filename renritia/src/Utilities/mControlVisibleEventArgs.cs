/*
 * Serializable event arguments carrying one visibility flag, which is false until set.
 */
using System;

namespace renritia.Utilities
{
    [Serializable()]
	public class mControlVisibleEventArgs:EventArgs
	{
		private bool mVisible;

		public mControlVisibleEventArgs()
		{}

		public bool Visible
		{
			get
			{return this.mVisible;}
			set
			{this.mVisible=value;}
		}
	}
}
