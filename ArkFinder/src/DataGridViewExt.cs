using System.Windows.Forms;

namespace ArkFinder
{
    /// <summary>
    /// The results grid; it paints only while EnablePaint is true.
    /// </summary>
    public class DataGridViewExt : DataGridView
    {
        private bool m_EnablePaint = true;

        public bool EnablePaint
        {
            get { return m_EnablePaint; }
            set { m_EnablePaint = value; if (value) Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_EnablePaint)
                base.OnPaint(e);
        }
    }
}
