/*
 * Static helpers for building colors and for hover highlighting in a DataGridView, with colors
 * taken from the aWindowTheme that the caller passes in. The two cell handlers work as a pair: one
 * paints a row in MoveColor as the mouse moves over it, and the other restores UncheckedColor when
 * the mouse leaves. Both handlers print errors to the console instead of raising them.
 */
using System;
using Gdi=System.Drawing;
using System.Windows.Forms;
using renritia.VisualStyles.Themes;

namespace renritia.Controllers
{
    public static class ComputerGraphicsController
    {
        /// <summary>
        /// 给入红绿蓝三原色的通道值返回对应的颜色
        /// </summary>
        /// <param name="inRed">红色通道值</param>
        /// <param name="inGreen">绿色通道值</param>
        /// <param name="inBlue">蓝色通道值</param>
        /// <returns>Color</returns>
		public static Gdi.Color getColorFromArgb(int inRed,int inGreen,int inBlue)
		{
			if(inRed<0||inRed>255||inGreen<0||inGreen>255||inBlue<0||inBlue>255)
			{
				throw new ArgumentOutOfRangeException();
			}
			// The range check above makes the byte casts lossless; for example, (300, 0, 0) throws
			// there instead of wrapping to 44.
			return Gdi.Color.FromArgb((byte)inRed,(byte)inGreen,(byte)inBlue);
		}
		/// <summary>
		/// 对DataGridView的CellMouseMove事件进行封装
		/// </summary>
		public static void SomeTable_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e, aWindowTheme inTheme)
        {
            try
            {
                var tData = sender as DataGridView;
                // Row -1 is the column header. The first selected row is skipped so it keeps its
                // own look, and with no selection the indexer throws and the catch below prints
                // the message.
                if (e.RowIndex != -1 && e.RowIndex != tData.SelectedRows[0].Index)
                {
                    tData.Rows[e.RowIndex].DefaultCellStyle.BackColor = inTheme.MoveColor;
                }
            }
            catch (Exception e2)
            {
                Console.WriteLine(e2.Message);
            }
        }
		/// <summary>
		/// 对DataGridView的CellMouseLeave事件进行封装
		/// </summary>
		public static void SomeTable_CellMouseLeave(object sender, DataGridViewCellEventArgs e, aWindowTheme inTheme)
        {
			try
			{
				var tData = sender as DataGridView; 
				if(e.RowIndex != -1)
				{
					// Every data row is reset here, the selected one included; a selected row's
					// colors come from SelectionBackColor, not BackColor.
					tData.Rows[e.RowIndex].DefaultCellStyle.BackColor = inTheme.UncheckedColor;
				}
			}
			catch(Exception e2)
			{
				Console.WriteLine(e2.Message);
			}
        }
    }
}
