/*
 * Two scroll bars that move an inner control inside an outer one. Setting both controls records
 * the inner control's starting offset and subscribes the Scroll handler once, and clearing either
 * unsubscribes it. On each scroll, the bar's Value is mapped linearly onto an offset, so the last
 * reachable position leaves the same margin at the far edge as at the start.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace THIN.Windows.Forms  {
	[ToolboxBitmap(typeof(AutoVScrollBar), "VScrollBar.bmp")]
	public class AutoVScrollBar : VScrollBar {
		private Control _outerControl;
		private Control _innerControl;
		private int _originalTop;
		private int _maxScrollHeight;
		private bool _isDone;
		/// <summary>
		/// Guards against adding the handler twice when properties are reassigned, and lets it be
		/// removed only while it is attached.
		/// </summary>
		private bool _isRegisteredEvent;
		/// <summary>
		/// Kept in a field so the same delegate is both added and removed.
		/// </summary>
		private ScrollEventHandler _scrollHandler;

		[Category("滚动对象"), Description("滚动内容的容器")]
		public Control OuterControl  {
			get {
				return _outerControl;
			}

			set {
				_outerControl = value;
				InitiateControl();
			}
		}

		[Category("滚动对象"), Description("滚动的内容")]
		public Control InnerControl  {
			get {
				return _innerControl;
			}

			set {
				_innerControl = value;
				InitiateControl();
			}
		}

		public AutoVScrollBar() {
			_scrollHandler = new ScrollEventHandler(AutoVScrollBar_Scroll);
		}

		/// <summary>
		/// Each call from either setter re-reads InnerControl.Top as the zero-scroll origin, so the
		/// inner control should be at its starting position when a property is assigned.
		/// </summary>
		private void InitiateControl()  {
			_isDone = ((_innerControl != null) && (_outerControl != null));

			if (_isDone) {
				_originalTop = InnerControl.Top;

				if (!_isRegisteredEvent)  {
					this.Scroll += _scrollHandler;
					_isRegisteredEvent = true;
				}
			}
			else if (_isRegisteredEvent) {
				this.Scroll -= _scrollHandler;
				_isRegisteredEvent = false;
			}
		}

		private void AutoVScrollBar_Scroll(object sender, ScrollEventArgs e)  {
			if (InnerControl != null && OuterControl != null)  {
				_maxScrollHeight  = _originalTop * 2 + InnerControl.Height - OuterControl.Height;
				// Multiplying before dividing keeps integer precision. A user scrolls no further
				// than Value = Maximum - LargeChange + 1; there Top is 10-320 = -310, so the
				// content's bottom sits at 190, leaving the same 10-pixel gap. At least 1 keeps a
				// thumb that fills the bar from dividing by zero.
				InnerControl.Top = _originalTop - (this.Value - this.Minimum) * _maxScrollHeight / Math.Max(1, this.Maximum - this.LargeChange + 1 - this.Minimum);
			}
		}
	}

	[ToolboxBitmap(typeof(AutoHScrollBar), "HScrollBar.bmp")]
	public class AutoHScrollBar : HScrollBar {

		private Control _outerControl;
		private Control _innerControl;
		private int _originalLeft;
		private int _maxScrollWidth;
		private bool _isDone;
		private bool _isRegisteredEvent;
		private ScrollEventHandler _scrollHandler;

		[Category("滚动对象"), Description("滚动内容的容器")]
		public Control OuterControl  {
			get {
				return _outerControl;
			}

			set {
				_outerControl = value;
				InitiateControl();
			}
		}

		[Category("滚动对象"), Description("滚动的内容")]
		public Control InnerControl  {
			get {
				return _innerControl;
			}

			set {
				_innerControl = value;
				InitiateControl();
			}
		}

		public AutoHScrollBar() {
			_scrollHandler = new ScrollEventHandler(AutoHScrollBar_Scroll);
		}

		private void InitiateControl()  {
			_isDone = ((_innerControl != null) && (_outerControl != null));

			if (_isDone) {
				_originalLeft = InnerControl.Left;

				if (!_isRegisteredEvent)  {
					this.Scroll += _scrollHandler;
					_isRegisteredEvent = true;
				}
			}
			else if (_isRegisteredEvent) {
				this.Scroll -= _scrollHandler;
				_isRegisteredEvent = false;
			}
		}

		private void AutoHScrollBar_Scroll(object sender, ScrollEventArgs e)  {
			if (InnerControl != null && OuterControl != null)  {
				// For example, Left 5, inner width 400 and outer width 300 give 10+400-300 = 110.
				// If the inner control is narrow enough for this to go negative, scrolling moves
				// it right instead.
				_maxScrollWidth  = _originalLeft * 2 + InnerControl.Width - OuterControl.Width;
				// With that example, the last reachable Value sets Left to 5-110 = -105, so the
				// right edge is at 295, leaving the same 5-pixel gap.
				InnerControl.Left = _originalLeft - (this.Value - this.Minimum) * _maxScrollWidth / Math.Max(1, this.Maximum - this.LargeChange + 1 - this.Minimum);
			}
		}
	}
}
