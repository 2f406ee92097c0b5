/*
 * Builds a window where a 200x200 panel shows part of a 500x500 label, with a vertical bar on the
 * panel's right and a horizontal bar below it, each given that panel and label so that scrolling
 * moves the label.
 */
using System.Drawing;
using System.Windows.Forms;
using THIN.Windows.Forms;

namespace Example {
	static class Program {
		// A 200x200 panel holds a 500x500 label; each bar scrolls the label through the panel.
		static void Main() {
			Panel outer = new Panel { Bounds = new Rectangle(0, 0, 200, 200), BorderStyle = BorderStyle.FixedSingle };
			Label inner = new Label { Bounds = new Rectangle(10, 10, 500, 500), BackColor = Color.LightSteelBlue,
				BorderStyle = BorderStyle.FixedSingle, Text = "500 x 500 content", TextAlign = ContentAlignment.MiddleCenter };
			outer.Controls.Add(inner);
			AutoVScrollBar vBar = new AutoVScrollBar { Bounds = new Rectangle(200, 0, 20, 200), OuterControl = outer, InnerControl = inner };
			AutoHScrollBar hBar = new AutoHScrollBar { Bounds = new Rectangle(0, 200, 200, 20), OuterControl = outer, InnerControl = inner };
			// 220 is the panel's 200 plus the 20-pixel width of each bar, so both bars fit inside
			// the client area.
			Form form = new Form { Text = "THIN.Windows.Forms", ClientSize = new Size(220, 220) };
			form.Controls.AddRange(new Control[] { outer, vBar, hBar });
			Application.Run(form);
		}
	}
}
