using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Collections.Specialized;
using System.Resources;
using System.Reflection;
using System.Text;
using System.IO;

namespace External
{
	public class UpdateFile
	{
		public string name;
		public Version version;
		public long size;
		public string localPath;
		public string remotePath;
		
		public UpdateFile()
		{
		}
	}
	/******************************************************************************/
	public class LogFile
	{
		private TextWriterTraceListener writer;
		private bool enabled, timestamp;

		public LogFile()
		{
		}

		public LogFile(string file)
		{
			try
			{
				// Overwrites the file rather than appending. Failure to open is swallowed, leaving
				// writer null so write does nothing.
				writer = new TextWriterTraceListener(new StreamWriter(file, false));
				// Registered with the global Trace listeners, so other Trace output also reaches
				// this file.
				Trace.Listeners.Add(writer);
			}
			catch(Exception){}
		}

		public bool open(string file)
		{
			// Closes any previous file first so only one file is written at a time.
			close();

			try
			{
				writer = new TextWriterTraceListener(new StreamWriter(file, false));
				Trace.Listeners.Add(writer);
			}
			catch(Exception)
			{
				return false;
			}
			return true;
		}

		public void close()
		{
			if(writer != null) writer.Close();
			writer = null;
		}

		public void write(string text)
		{
			// Writes nothing until enable(true) is called; logging starts disabled.
			if(writer != null && enabled)
			{
				if(timestamp) writer.Write(DateTime.Now.ToShortTimeString() + ": ");
				writer.WriteLine(text);
				// Flushed on every line so the file is complete if the process dies.
				writer.Flush();
			}
		}

		public void enable(bool enable)
		{
			this.enabled = enable;
		}

		public bool isEnabled()
		{
			return this.enabled;
		}

		public void enableTimestamp(bool enable)
		{
			this.timestamp = enable;
		}
	}
	/******************************************************************************/
	public class ImagePreviewer : System.Windows.Forms.PictureBox
	{
		public delegate void ImageChangedHandler(DataObject image);
		private System.ComponentModel.IContainer components;
		private ImageChangedHandler ImageChangedEvents;
		private System.Collections.Generic.List<DataObject> imageList;
		private int imageIndex;

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)	components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		public event ImageChangedHandler ImageChanged
		{
			// Synchronized accessors lock the instance while handlers are added or removed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {ImageChangedEvents += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {ImageChangedEvents -= value;}
		}

		public ImagePreviewer()
		{
			InitializeComponent();
			imageList = new System.Collections.Generic.List<DataObject>();
			imageIndex = 0;
		}

		public void addImage(DataObject image)
		{
			if(image == null) return;

			try
			{
				// New images go to the end and become the one shown.
				image.index = imageList.Count;
				imageIndex = image.index;
				imageList.Add(image);
				updateView();
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public void removeImage(int index)
		{
			if(index < 0 || index >= imageList.Count) return;

			// The removed image is disposed, so callers must not reuse it afterwards.
			imageList[index].Dispose();
			imageList.RemoveAt(index);
			updateView();
		}

		public void removeAllImages()
		{
			if(imageList.Count == 0) return;
			
			for(int i = 0; i < imageList.Count; i++)
			{
				imageList[i].Dispose();
			}
			imageList.Clear();
			imageIndex = 0;
			updateView();
		}

		public void scrollLeft()
		{
			if(imageIndex > 0) imageIndex--;
			updateView();
		}

		public void scrollRight()
		{
			if(imageIndex < imageList.Count - 1) imageIndex++;
			updateView();
		}
	
		public void updateView()
		{
			try
			{
				// Clamps imageIndex into range so removals and scrolls never leave it past the
				// end; on an empty list it becomes -1 and is reset below.
				imageIndex = (imageIndex <= 0) ? 0 : ((imageIndex >= imageList.Count) ? imageList.Count - 1 : imageIndex);

				if(imageList.Count == 0) 
				{
					this.Image = null;
					// Invokes the event without a null check, so at least one ImageChanged handler
					// must be attached before the view changes.
					ImageChangedEvents(null);
					return;
				}
				
				// Renumbers every image so each index matches its list position after a removal.
				for(int i = 0; i < imageList.Count; i++)
				{
					imageList[i].index = i;
				}
				
				if(imageList[imageIndex] != null)
				{
					// Shows the edited image when one exists, otherwise the original.
					this.Image = (imageList[imageIndex].edited != null) ? imageList[imageIndex].edited : imageList[imageIndex].image;
				}
				else this.Image = null;
		
				ImageChangedEvents(imageList[imageIndex]);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public int getNumImages()
		{
			return this.imageList.Count;
		}
	}
	/******************************************************************************/
	public class FatalErrorException : ApplicationException
	{
		public FatalErrorException() : base("A fatal error has occured. The application will now exit.")
		{
			// Every constructor sets the same flags for handlers that read Data.
			Data["immediate"] = true;
			Data["serious"] = true;
			Data["resolution"] = "";
			Data["fatal"] = true;
		}

		public FatalErrorException(string message) : base(message) 
		{
			Data["immediate"] = true;
			Data["serious"] = true;
			Data["resolution"] = "";
			Data["fatal"] = true;
		}

		public FatalErrorException(string message, Exception inner) : base(message, inner) 
		{
			Data["immediate"] = true;
			Data["serious"] = true;
			Data["resolution"] = "";
			Data["fatal"] = true;
		}

		public override string Message 
		{
			get 
			{
				try
				{
					ResourceManager resManager = new ResourceManager("External.Exceptions", Assembly.GetAssembly(typeof(SystemManager)));
					string exceptionText;
					// Uses the message text as a resource key to fetch a localized version,
					// falling back to the original when no entry exists or lookup fails.
					exceptionText = resManager.GetString(base.Message);
					return (exceptionText == null) ? base.Message : exceptionText;
				}
				catch (Exception){	return (base.Message);	}
			}
		}

		public override int GetHashCode()
		{
			int hc=0;
			// XORs the characters of the type name, so all instances of this type share one hash.
			for(int i=0; i<GetType().Name.Length; ++i) hc^=GetType().Name[i];
			return hc;
		}
	}
	/******************************************************************************/
	public class FilenameBox : TextBox
	{
		public FilenameBox() : base() {}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Blocks characters Windows forbids in file names; '*' and control characters are not
			// in this list.
			if(e.KeyChar == '\\' || e.KeyChar == '/' || e.KeyChar == ':' || e.KeyChar == '?' || e.KeyChar == '\"' || e.KeyChar == '<' || e.KeyChar == '>' || e.KeyChar == '|') e.Handled = true;
			base.OnKeyPress(e);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Paste shortcuts are swallowed so pasted text cannot bring in forbidden characters.
			if(keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert)) return true;
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
	/******************************************************************************/
	public class ByteSizeFormatter
	{
		// b, kb, mb, gb
		public static string format(long bytes, bool round)
		{
			// "###" drops the fraction and "###.##" keeps up to two places; e.g. 1536 bytes gives
			// "2 kb" or "1.54 kb".
			string precision = round ? "###" : "###.##";
			// Uses decimal units of 1000, not 1024.
			if(bytes < 1000) return bytes + " b";
			if(bytes < 1000000)
			{
				return ((float)bytes/1000).ToString(precision) + " kb";
			}
			else if(bytes < 1000000000)
			{
				return ((float)bytes/1000000).ToString(precision) + " mb";
			}

			return ((float)bytes/1000000000).ToString(precision) + " gb";
		}
	}
	/******************************************************************************/
	public class BarChartPanel : System.Windows.Forms.Panel
	{
		private System.ComponentModel.IContainer components;
		// bar objects
		private System.Collections.Specialized.ListDictionary bars = new ListDictionary();
		// spacing between each set of vertical plots
		private float spacing;
		// width of each block
		private float width;
		// largest bar value
		private float maxValue;
		// offset for drawing bars down, or away from top edge.
		private float offsetTop;
		// offset for drawing away from bottom edge.
		// by default, only use this for drawing titles
		private const float offsetAxis = 1.0f;
		private const float offsetTitle = 2.0f;
		private float offsetBottom;
		// to keep the axis from drawing over the bars
		private float offsetAxisTotal;
		// draw where titles should be drawn
		private float titleHeight;
		// minimum bar height
		private const float minHeight = 4.0f;
		// title font
		private Font titleFont;
		// title font colors
		private Color fontColor;
		// filled or stroked bars
		private bool filled;
		// display the title on top of the bars
		private bool titles;
		// display borders on bars
		private bool borders;
		// show a vertical axis
		private bool axis;
		// show grid markings.
		private bool grid;

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)	components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		public BarChartPanel() : base()
		{
			InitializeComponent();
			spacing = 5;
			width = 5;
			maxValue = 0;
			offsetTop = 0;
			offsetBottom = 0;
			offsetAxisTotal = 0;
			titleFont = new Font("Courier New", 8, FontStyle.Regular);
			fontColor = Color.White;
			// Measures title height once at construction so layout is known before the first
			// paint.
			Graphics g = this.CreateGraphics();
			titleHeight = g.MeasureString("TITLE", titleFont).Height;
			g.Dispose();
			filled = titles = borders = axis = grid = false;
		}

		public BarChartPanel(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			spacing = 5;
			width = 5;
			maxValue = 0;
			offsetTop = 0;
			offsetBottom = 0;
			offsetAxisTotal = 0;
			titleFont = new Font("Courier New", 8, FontStyle.Regular);
			fontColor = Color.White;
			Graphics g = this.CreateGraphics();
			titleHeight = g.MeasureString("TITLE", titleFont).Height;
			g.Dispose();
			filled = titles = borders = axis = grid = false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			updateChart(e.Graphics);
		}

		public void setBarSpacing(float spacing)
		{
			if(spacing > 0) this.spacing = spacing;
			// Invalid values are kept out, but a repaint is still requested.
			updateChart(null);
		}

		public void setBarWidth(float width)
		{
			if(width > 0) this.width = width;
			updateChart(null);
		}
		
		public void setBarMode(bool filled)
		{
			this.filled = filled;
			updateChart(null);
		}

		public void setBarTitles(bool display)
		{
			Graphics g;
			// Assignment, not comparison: stores display and branches on it.
			if(this.titles = display)
			{
				g = this.CreateGraphics();
				titleHeight = g.MeasureString("TITLE", titleFont).Height;
				// Reserves the title height plus a 4 px gap at the bottom for bar names.
				offsetBottom = titleHeight + 4.0f;
				g.Dispose();
			}
			else offsetBottom = 0;
			updateChart(null);
		}
		
		public void setBarBorders(bool display)
		{
			this.borders = display;
			updateChart(null);
		}

		public void setBarOffset(float offset)
		{
			if(offset >= 0)
			{
				offsetTop = offset;
				updateChart(null);
			}
		}

		public void setTitleFont(Font font)
		{
			if(font == null) this.titleFont = new Font("Courier New", 8, FontStyle.Regular);
			else this.titleFont = font;
			// Re-measures titleHeight with the new font when titles are on.
			setBarTitles(titles);
		}
		
		public void setTitleFontColor(Color color)
		{
			this.fontColor = color;
			updateChart(null);
		}

		public void setAxisLeft(bool display)
		{
			this.axis = display;
			updateChart(null);
		}
		
		public void setAxisGrid(bool display)
		{
			this.grid = display;
			updateChart(null);
		}

		/**	adds a bar to the bar chart. note,
		 * bars are displayed in the orderer that
		 * they are added in.
		 */
		public void addBar(BarObject bar)
		{
			// Rejects null, blank names and negative counts without error.
			if(bar == null || bar.name.Trim().Length < 1 || bar.count < 0) return;
			// ListDictionary keeps insertion order, and reusing a name replaces the bar in place.
			bars[bar.name] = bar;
			if(bar.count > maxValue) maxValue = bar.count;
			updateChart(null);
		}
		public void setBar(BarObject bar)
		{
			// Unknown names are ignored here; use addBar to insert a new bar.
			if(bars[bar.name] != null)
			{
				if(bar.count < 0) return;
				// maxValue is recomputed from all bars only when the replaced bar held the
				// maximum; otherwise addBar can only raise it, never lower it.
				if(((BarObject)bars[bar.name]).count == maxValue)
				{
					bars[bar.name] = bar;
					maxValue = 0;
					foreach(BarObject b in bars.Values)
					{
						if(b.count > maxValue) maxValue = b.count;
					}
					updateChart(null);
				}
				else addBar(bar);
			}
		}

		public void updateChart(Graphics g)
		{
			if(g == null)
			{
				this.Invalidate();
				return;
			}
			g.Clear(this.BackColor);
			float sum = 0;
			foreach(BarObject b in bars.Values)
			{
				sum += b.count;
			}
			
			float barTop, height;
			{
				float i = 0;
				foreach(BarObject b in bars.Values)
				{
					barTop = 0;
					// When all counts are zero, every bar is pinned to minHeight at the bottom;
					// this also keeps b.count/maxValue from dividing by zero below.
					if(sum == 0) barTop = (this.Height) - (offsetBottom + minHeight);
					else if(b.count == maxValue) barTop = 0 + offsetTop;
					else barTop = offsetTop + ((this.Height)-((b.count/maxValue)*(this.Height)));
					// Clamp so each bar keeps at least minHeight above the title strip, even after
					// adding offsetTop.
					if(barTop > (this.Height) - (offsetBottom + minHeight)) barTop = (this.Height) - (offsetBottom + minHeight);
					height = (this.Height) - (barTop + offsetBottom);
					if(height < minHeight) height = minHeight;
					// The left edge includes offsetAxisTotal, which drawAxis sets only after the
					// bars are drawn, so bars shift right on the next paint after the axis first
					// shows. The i++ is evaluated before the second use of i, so bar 0 sits at one
					// width plus one spacing: e.g. width 5, spacing 5 gives x = 5, 15, 25.
					drawBar(g, new PointF(offsetAxisTotal + i++ * width + i * spacing, barTop), b, width, height);
				}
			
				if(axis) drawAxis(g);
				// Disposes the Graphics it was handed, which in OnPaint belongs to the paint
				// event.
				g.Dispose();
				g = null;
			}
		}
		
		private void drawAxis(Graphics g)
		{
			Font axisFont = new Font("Courier New", 8, FontStyle.Bold);
			Color axisColor = Color.Black;
			// With no data the axis shows 0 to 100; offsetTop is added so the top label reflects
			// the empty space above the tallest bar.
			int numMax = (maxValue == 0) ? 100 : (int)maxValue;
			numMax += (int)offsetTop;
			SizeF axisSize = g.MeasureString(numMax.ToString(), axisFont);
			float axisX = offsetAxis + axisSize.Width + offsetTitle;

			// draw "0"
			if(!titles)
				g.DrawString("0", axisFont, Brushes.Black, 1, (this.Height) - (axisSize.Height + offsetTitle));
			else
				g.DrawString("0", axisFont, Brushes.Black, 1, (this.Height) - (axisSize.Height + titleHeight));
			g.DrawLine(Pens.Black, axisX, (this.Height) - offsetAxis, axisX + 5.0f, (this.Height) - offsetAxis);

			// draw 1/4th steps
			int i = 1;
			int quartersBelowMax = 3;
			while(i <= 3)
			{
				float labelY = (this.Height) - ((i*((this.Height)/4)) + (axisSize.Height/2));
				// Uses integer division, so numMax 10 gives labels 10 - 3*2 = 4, 6, 8 rather than
				// exact quarters.
				g.DrawString((numMax - (quartersBelowMax*(numMax/4))).ToString(), axisFont, Brushes.Black, 1, labelY);
				float tickX = offsetAxis + axisSize.Width + offsetTitle;
				float tickY = labelY + (axisSize.Height/2);
				g.DrawLine(Pens.Black, tickX, tickY, tickX + 5.0f, tickY);
				i++;
				quartersBelowMax--;
			}
			
			// draw max
			g.DrawString(numMax.ToString(), axisFont, Brushes.Black, 1, 0);
			g.DrawLine(Pens.Black, axisX, 0, axisX + 5.0f, 0);
			
			// draw y original axis line
			g.DrawLine(Pens.Black, axisX + 2.5f, 0, axisX + 2.5f, this.Height);
			// Stored so later paints start bars to the right of the axis line.
			offsetAxisTotal = axisX + 2.5f;
		}

		private void drawBar(Graphics g, PointF pos, BarObject bar, float width, float height)
		{
			if(titles)
			{
				// draw title
				float titleWidth = g.MeasureString(bar.name, titleFont).Width;
				// draw number
				SizeF countSize = g.MeasureString(bar.count.ToString(), titleFont);
				
				g.DrawString(bar.name, titleFont, new SolidBrush(fontColor), pos.X - (titleWidth/2) + (width/2), (this.Height) - (titleHeight+offsetTitle));
				g.DrawString(bar.count.ToString(), new Font("Verdana", 7, FontStyle.Regular), new SolidBrush(fontColor), pos.X - (countSize.Width/2) + (width/2), pos.Y - (countSize.Height + 2.0f));
			}
			if(bar.texture != null)
			{
				g.DrawImage(bar.texture, new RectangleF(pos, new SizeF(width, height)));
			}
			else if(filled)
			{
				g.FillRectangle(new SolidBrush(bar.color), pos.X, pos.Y, width, height);
				if(borders) g.DrawRectangle(new Pen(Color.Black,1), pos.X - 1, pos.Y, width+1, height);
			}
			else
			{
				g.DrawRectangle(new Pen(bar.color,1), pos.X, pos.Y, width, height);
			}
		}
	}
	/******************************************************************************/
}
