/*
 * Shows a list of numbers and a parallel list of labels as a pie chart, with colours taken in turn
 * from an eight-colour palette and every slice pushed out by the same amount. The constructor
 * builds the whole chart straight away, so both lists must be filled before it is created. Holding
 * down a mouse button starts a 100 ms timer that changes InitialAngle by 3 on each tick and
 * repaints, so the chart turns while the button is held. Releasing the button stops it.
 */
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Drawing.PieChart;
namespace IXRITOR.TELRABEX.Client.DataReport
{
	/// <summary>
	/// Summary description for MyPicChart.
	/// </summary>
	internal class MyPicChart :  PieChartControl
	{
		/// <summary>
		/// Every item must be a boxed decimal, and every item in _arrTexts a string, because
		/// ToArray(Type) throws InvalidCastException otherwise. For example, a boxed int in this
		/// list fails.
		/// </summary>
		private ArrayList _arrValues;
		private ArrayList _arrTexts;
		/// <summary>
		/// Only "Left" is tested, so any other value makes each tick decrease the angle.
		/// </summary>
		private string LeftOrRight = "Left";
		private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		private Color[] cs = new Color[8];
		private float offset = 0.05f;
		public MyPicChart(ArrayList arrValues,ArrayList arrTexts)
		{
			this._arrValues = arrValues;
			this._arrTexts = arrTexts;
			this.timer.Enabled = false;
			this.timer.Interval = 100;
			this.timer.Tick += new System.EventHandler(timer_Tick);
			cs[0] = Color.FromArgb(100,Color.Blue); 
			cs[1] = Color.FromArgb(122,Color.HotPink); 
			cs[2] = Color.FromArgb(122,Color.Green); 
			cs[3] = Color.FromArgb(122,Color.SkyBlue);
			cs[4] = Color.FromArgb(122,Color.Brown); 
			cs[5] = Color.FromArgb(122,Color.DarkOrchid); 
			cs[6] = Color.FromArgb(122,Color.Gold);
			cs[7] = Color.FromArgb(100,Color.Red);
			this.CreatePiechart();
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			// At 100 ms per tick, the angle changes by 30 degrees per second while a button is
			// held.
			if(LeftOrRight == "Left")
			{
				this.InitialAngle += 3.0f;
			}
			else
			{
				this.InitialAngle -= 3.0f;
			}

			this.Invalidate();

		}

		public void CreatePiechart()
		{


			this.Values = (decimal[]) this._arrValues.ToArray(typeof(decimal));
			this.Texts = (string[]) this._arrTexts.ToArray(typeof(string));

			//Decide text font and color 
			this.Font = new Font("",10);
			this.ForeColor = Color.Red;

			//Set the height of the slices
			this.SliceRelativeHeight = 0.2f;

			this.Colors = this.SetColors(this._arrValues.Count);

			this.SliceRelativeDisplacements = this.SetOffset(this._arrValues.Count);

			// Decide color to the edge lines 
			this.EdgeColorType = System.Drawing.PieChart.EdgeColorType.DarkerThanSurface;

			// Decide the Initial angle
			this.InitialAngle = 120;

			// Event when mouse down
			this.MouseDown += new MouseEventHandler(this.pieChart_MouseDown);

			// Event when mouse up
			this.MouseUp += new MouseEventHandler(this.pieChart_MouseUp);

		}

		private void pieChart_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				this.LeftOrRight = "Left";
			}
			else
			{
				// The right button, the middle button and any other non-left button all count as
				// "Right".
				this.LeftOrRight = "Right";
			}

			this.timer.Enabled = true;

		}

		private void pieChart_MouseUp(object sender, MouseEventArgs e)
		{
			this.timer.Enabled = false;
		}




		/// <summary>
		/// set color. 
		/// </summary>
		private Color[] SetColors(int itemsCount)
		{
			Color[] cs = new Color[itemsCount];
			for(int i = 0;i<itemsCount;i++)
			{
				// With 10 items, slices 8 and 9 reuse palette entries 0 and 1, because 8 % 8 = 0
				// and 9 % 8 = 1.
				cs[i] = this.cs[i%this.cs.Length];
			}
			return cs;
		}


		private float[] SetOffset(int itemsCount)
		{
			float[] offset = new float[itemsCount];
			for(int i = 0;i<itemsCount ;i++)
			{
				// Each slice gets the same displacement of 0.05.
				offset[i] = this.offset;
			}
			return offset;
		}

	}
}
