using System;
using System.Collections;
using System.Drawing;

namespace zaldaRex
{
	/// <summary>
	/// A row of on/off switches drawn side by side in RectContainer; switch i stands for view
	/// mode i. They are drawn plainly, as framed boxes with their names.
	/// </summary>
	public class clsIconSwitches
	{
		private Rectangle m_RectContainer = Rectangle.Empty;
		private ArrayList m_Names = new ArrayList();
		private ArrayList m_States = new ArrayList();
		// One font for every paint: SystemFonts.DefaultFont makes a new one on each call.
		private static Font m_Font = SystemFonts.DefaultFont;

		public clsIconSwitches(Rectangle container)
		{
			m_RectContainer = container;
		}

		public Rectangle RectContainer
		{
			get { return m_RectContainer; }
			set { m_RectContainer = value; }
		}

		public void AddSwitch(string name, int state)
		{
			m_Names.Add(name);
			m_States.Add(state);
		}

		public void ExclusiveSwitchOn(int index)
		{
			for(int i = 0; i < m_States.Count; i++)
				m_States[i] = (i == index) ? 1 : 0;
		}

		public void DrawSwitches(Graphics g, Color color)
		{
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;

			for(int i = 0; i < m_Names.Count; i++)
			{
				Rectangle rct = GetSwitchRect(i);
				bool on = (int)m_States[i] == 1;
				using(Brush back = new SolidBrush(on ? Color.White : color))
					g.FillRectangle(back, rct);
				g.DrawRectangle(Pens.Gray, rct);
				// "btnHex" is shown as "Hex"
				string name = ((string)m_Names[i]).Replace("btn", "");
				g.DrawString(name, m_Font, on ? Brushes.Black : Brushes.Gray, rct, sf);
			}
			sf.Dispose();
		}

		/// <summary>
		/// The switch under the point, or -1.
		/// </summary>
		public int OverSwitchNum(Point pt)
		{
			for(int i = 0; i < m_Names.Count; i++)
			{
				if(GetSwitchRect(i).Contains(pt))
					return i;
			}
			return -1;
		}

		private Rectangle GetSwitchRect(int index)
		{
			int w = m_RectContainer.Width / Math.Max(m_Names.Count, 1);
			return new Rectangle(m_RectContainer.X + index * w, m_RectContainer.Y, w - 1, m_RectContainer.Height - 1);
		}
	}
}
