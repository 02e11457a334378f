using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace External {

	/// <summary>
	/// Captures the screens or the foreground window as set in the capture properties.
	/// </summary>
	public static class GraphicsManager {

		[DllImport("user32.dll")]
		static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll")]
		static extern bool GetWindowRect(IntPtr hwnd, out RECT rect);

		[DllImport("user32.dll")]
		static extern bool GetClientRect(IntPtr hwnd, out RECT rect);

		[DllImport("user32.dll")]
		static extern bool ClientToScreen(IntPtr hwnd, ref POINT point);

		/// <summary>
		/// Captures one image per screen (screen 0 means all screens, n means screens[n - 1]), one
		/// image of all of them when combine is set, or the foreground window.
		/// </summary>
		/// <returns>The captured images.</returns>
		public static Bitmap[] capture(CaptureProperties properties) {

			try {

				Rectangle[] areas;

				if (properties.captureMethod == CaptureMethod.Window) {

					IntPtr hwnd = GetForegroundWindow();
					RECT rect;

					if (properties.clientArea) {
						// The client rectangle starts at 0,0; its screen position comes from ClientToScreen
						POINT corner = new POINT();
						GetClientRect(hwnd, out rect);
						ClientToScreen(hwnd, ref corner);
						areas = new Rectangle[] { new Rectangle(corner.x, corner.y, rect.right, rect.bottom) };
					} else {
						GetWindowRect(hwnd, out rect);
						areas = new Rectangle[] { Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom) };
					}

				} else {

					Screen[] screens = properties.screen == 0 ? properties.screens : new Screen[] { properties.screens[properties.screen - 1] };
					areas = new Rectangle[screens.Length];

					// Without the taskbar only the working area is captured
					for (int i = 0; i < screens.Length; i++)
						areas[i] = properties.taskbar ? screens[i].Bounds : screens[i].WorkingArea;

					if (properties.combine) {
						Rectangle all = areas[0];
						foreach (Rectangle area in areas)
							all = Rectangle.Union(all, area);
						areas = new Rectangle[] { all };
					}
				}

				Bitmap[] images = new Bitmap[areas.Length];

				for (int i = 0; i < areas.Length; i++) {

					images[i] = new Bitmap(areas[i].Width, areas[i].Height);

					using (Graphics graphics = Graphics.FromImage(images[i])) {

						graphics.CopyFromScreen(areas[i].Location, Point.Empty, areas[i].Size);

						// The pointer is drawn where it is, relative to the captured area
						if (properties.mouse)
							Cursors.Default.Draw(graphics, new Rectangle(new Point(Cursor.Position.X - areas[i].X, Cursor.Position.Y - areas[i].Y), Cursors.Default.Size));
					}
				}

				if (properties.clipboard)
					Clipboard.SetImage(images[0]);

				return images;

			} catch (Exception e) {
				throw new CaptureException(e.Message, e);
			}
		}
	}
}
