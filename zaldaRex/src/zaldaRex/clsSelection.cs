using System;
using System.Collections;
using System.Drawing;

namespace zaldaRex
{
	/// <summary>
	/// One selected cell of the data view: its file offset and the frame drawn around it.
	/// </summary>
	public class clsSelection
	{
		public long Offset = 0;
		// false marks the selection for erasing
		public bool Draw = true;
		public Rectangle SelectionRectangle = Rectangle.Empty;

		public clsSelection(long offset)
		{
			Offset = offset;
		}
	}

	/// <summary>
	/// The selected cells of the data view.
	/// </summary>
	public class clsSelectionList
	{
		private ArrayList m_List = new ArrayList();

		public int Count
		{
			get { return m_List.Count; }
		}

		public clsSelection this[int index]
		{
			get { return (clsSelection)m_List[index]; }
		}

		public void AddSelection(long offset)
		{
			m_List.Add(new clsSelection(offset));
		}

		public int FindOffset(long offset)
		{
			for(int i = 0; i < m_List.Count; i++)
			{
				if(this[i].Offset == offset)
					return i;
			}
			return -1;
		}

		public void SetDraw(long offset, bool draw)
		{
			int pos = FindOffset(offset);
			if(pos != -1)
				this[pos].Draw = draw;
		}

		public void RemoveUnDrawable()
		{
			for(int i = m_List.Count - 1; i >= 0; i--)
			{
				if(this[i].Draw == false)
					m_List.RemoveAt(i);
			}
		}

		/// <summary>
		/// The view shows one file, panel 0, so every selection belongs to it.
		/// </summary>
		public void RemoveAllOfPanel(int panel)
		{
			m_List.Clear();
		}
	}
}
