using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace THIN.Windows.Forms.Tests {
	public class ScrollBarTests {
		// Puts content with the given bounds into a container of the given size. The bars keep
		// Maximum 100 and LargeChange 10, so with Minimum 0 a user scrolls no further than 91.
		private static Panel Content(Size outerSize, Rectangle bounds) {
			Panel outer = new Panel { Size = outerSize };
			Panel inner = new Panel { Bounds = bounds };
			outer.Controls.Add(inner);
			return inner;
		}

		// Raises Scroll as a user's scroll does: the new Value, then OnScroll.
		private static void ScrollTo(ScrollBar bar, int value) {
			bar.Value = value;
			typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, value) });
		}

		[Fact]
		public void VerticalBarMovesContentTop() {
			Panel inner = Content(new Size(300, 200), new Rectangle(20, 10, 400, 500));
			AutoVScrollBar bar = new AutoVScrollBar { OuterControl = inner.Parent, InnerControl = inner };
			ScrollTo(bar, 91);
			Assert.Equal(-310, inner.Top);
			// With Minimum 11 the range is 11..91: 11 is the start and 51 the middle.
			bar.Minimum = 11;
			ScrollTo(bar, 11);
			Assert.Equal(10, inner.Top);
			ScrollTo(bar, 51);
			Assert.Equal(-150, inner.Top);
			Assert.Equal(20, inner.Left);
		}

		[Fact]
		public void HorizontalBarMovesContentLeft() {
			Panel inner = Content(new Size(200, 300), new Rectangle(10, 20, 500, 400));
			AutoHScrollBar bar = new AutoHScrollBar { OuterControl = inner.Parent, InnerControl = inner };
			ScrollTo(bar, 91);
			Assert.Equal(-310, inner.Left);
			bar.Minimum = 11;
			ScrollTo(bar, 11);
			Assert.Equal(10, inner.Left);
			ScrollTo(bar, 51);
			Assert.Equal(-150, inner.Left);
			Assert.Equal(20, inner.Top);
		}

		[Fact]
		public void UnsetControlStopsScrollingAndSettingAgainTakesCurrentOrigin() {
			Panel inner = Content(new Size(200, 200), new Rectangle(10, 10, 500, 500));
			AutoVScrollBar vBar = new AutoVScrollBar { OuterControl = inner.Parent, InnerControl = inner };
			AutoHScrollBar hBar = new AutoHScrollBar { OuterControl = inner.Parent, InnerControl = inner };
			vBar.OuterControl = null;
			hBar.OuterControl = null;
			ScrollTo(vBar, 100);
			ScrollTo(hBar, 100);
			Assert.Equal(new Point(10, 10), inner.Location);

			// With the content at (20, 20) the travel is 20*2+500-200 = 340, so Value 91 brings it to -320.
			inner.Location = new Point(20, 20);
			vBar.OuterControl = inner.Parent;
			hBar.OuterControl = inner.Parent;
			ScrollTo(vBar, 91);
			ScrollTo(hBar, 91);
			Assert.Equal(new Point(-320, -320), inner.Location);
		}

		[Fact]
		public void ToolboxBitmapsAreEmbedded() {
			foreach (System.Type type in new[] { typeof(AutoVScrollBar), typeof(AutoHScrollBar) }) {
				ToolboxBitmapAttribute attribute = (ToolboxBitmapAttribute)System.Attribute.GetCustomAttribute(type, typeof(ToolboxBitmapAttribute));
				Assert.Equal(new Size(16, 16), attribute.GetImage(type).Size);
			}
		}
	}
}
