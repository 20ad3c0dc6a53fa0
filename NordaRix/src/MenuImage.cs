/*
 * Extender provider that adds an image-index property to menu items and draws those items itself.
 * SetMenuImage stores the index string for each item and, when an item is first registered, turns
 * on owner drawing and hooks its measure and draw events. Each event builds a short-lived
 * MenuHelper around the item and the event's Graphics, and the helper measures or paints using
 * this provider's colors and ImageList. Items whose parent is a MainMenu are drawn as a flat bar.
 * Submenu items get a light background, a colored icon strip, a check box or image, the text and
 * any shortcut.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace NordaRix
{
	[ProvideProperty("MenuImage",typeof(Component)),
	 DefaultProperty("ImageList")]

	public class MenuImage : Component ,IExtenderProvider
	{
		/// <summary>
		/// Maps each registered component to its index string. Presence of a key also marks that
		/// the paint handlers are attached, so they are attached only once.
		/// </summary>
		private Hashtable _hashTable;
		private ImageList _imageList;		
		
		/// <summary>
		/// grad1 is the highlight fill (SelectColor) and linha the highlight outline
		/// (SelectDarkColor). control fills the bar and icon strip (ThemeColor), controlDark
		/// outlines a pressed top-level item, and whiteColor is the submenu background.
		/// </summary>
		Color grad1,
			control,
			controlDark,
			linha,
			whiteColor;


		public MenuImage(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			grad1 = Color.FromArgb(165,194,245);
			control =Color.LightBlue;
			controlDark = Color.DarkGreen;
			linha = Color.FromArgb(10,47,115);
			whiteColor = Color.White;

			_hashTable = new Hashtable();
			_imageList = null;

			// Registering with the container ties this instance's disposal to the designer-created
			// container.
			container.Add(this);
		}

		public MenuImage()
		{
			grad1 = Color.FromArgb(165,194,245);
			control =Color.LightBlue;
			controlDark = Color.DarkGreen;
			linha = Color.FromArgb(10,47,115);
			whiteColor = Color.White;

			_hashTable = new Hashtable();
			_imageList = null;
		}

		public void SetMenuImage(Component component, string indexValue)
		{
			// The converted value is discarded; the call only makes non-numeric or out-of-range
			// strings such as "abc" or "70000" throw before anything is stored.
			if(indexValue != null && indexValue.Length > 0)
			{
				// convert to an ushort...
				Convert.ToUInt16(indexValue);
			}

			// is there already an entry for this component within the hash
       
			if(!_hashTable.Contains(component))
			{
				// no, then store these new values
				_hashTable.Add(component, indexValue);

				// subscribe to the paint events
				MenuItem mi = (MenuItem)component;

				// OwnerDraw must be true for the item to raise MeasureItem and DrawItem at all.
				mi.OwnerDraw			= true;
				mi.MeasureItem			+= new MeasureItemEventHandler(this.OnMeasureItem);
				mi.DrawItem				+= new DrawItemEventHandler(this.OnDrawItem);
			}
			else
			{
				// yes there is, then simply replace the existing values
				// with the new values
				_hashTable[component] = indexValue;
			}
		}

		public string GetMenuImage(Component component)
		{
			if(_hashTable.Contains(component))   
			{
				// return the string value associated with the component
				return (string)_hashTable[component];
			}
			// Unregistered components have no image.
			return null;
		}



		#region IExtenderProvider methods		
		/// <summary>
		/// Limits the designer-offered property to MenuItem instances, which SetMenuImage later
		/// casts to.
		/// </summary>
		public bool CanExtend(object component)
		{
			// can extend menu items only
			if(component is MenuItem)
			{
				return true;
			}
			return false;
		}

		#endregion IExtenderProvider methods

		public ImageList ImageList
		{
			set
			{
				_imageList = value;
			}
			get
			{
				return _imageList;
			}
		}
		
		/// <summary>
		/// Returns -1 when there is no ImageList, no index, or an index outside the list; for
		/// example "3" with three images gives -1.
		/// </summary>
		private int GetMenuImageIndex(object sender)
		{
			
			string indexValue = GetMenuImage(sender as Component);
			if(_imageList != null && indexValue != null && indexValue.Length > 0)
			{
				int index = Convert.ToInt32(indexValue);
				if(index >= 0 && index < _imageList.Images.Count)
				{
					return index;
				}
			}
			return -1;
		}
		private void OnMeasureItem(object sender, MeasureItemEventArgs e)
		{
			MenuItem menuItem = (MenuItem)sender;      		
		
			// A new helper is built per event and keeps no state between events.
			MenuHelper helper = new MenuHelper(this, menuItem,e.Graphics, _imageList);
			e.ItemHeight = helper.CalcHeight();
			e.ItemWidth = helper.CalcWidth();
		}		

		private void OnDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			MenuItem menuItem = (MenuItem)sender;      		
			// Tests the Selected bit alone, so extra state flags do not affect the check-box or
			// image choice.
			bool selected = ((e.State & DrawItemState.Selected) > 0);

			MenuHelper helper = new MenuHelper(this, menuItem, e.Graphics,_imageList);

			helper.DrawBackground(e);

			if(helper.IsSeperator())
			{
				helper.DrawSeperator(e.Bounds);
			}
			else
			{
				int indexValue = GetMenuImageIndex(sender);
				helper.DrawMenu(e.Bounds,selected, indexValue);
			}
		}

		public Color SelectColor
		{
			set
			{
				grad1 = value;
			}
			get
			{
				return grad1;
			}
		}

		public Color SelectDarkColor
		{
			set
			{
				linha = value;
			}
			get
			{
				return linha;
			}
		}

		public Color ThemeColor
		{
			set
			{
				control = value;
			}
			get
			{
				return control;
			}
		}

		public Color ThemeDarkColor
		{
			set
			{
				controlDark = value;
			}
			get
			{
				return controlDark;
			}
		}

		public Color WhiteColor
		{
			set
			{
				whiteColor = value;
			}
			get
			{
				return whiteColor;
			}
		}


		#region MenuHelper
		private class MenuHelper
		{
			MenuImage _mi;
			MenuItem _menuItem;
			Graphics _graphics;
			ImageList _imageList;

			const int SEPERATOR_HEIGHT			= 8;
			const int SBORDER_WIDTH				= 1;
			const int BORDER_SIZE				= 2;        
	
			const int LBUFFER_WIDTH				= 15;
			const int SHORTCUT_BUFFER_SIZE		= 20;
	
			/// <summary>
			/// Image sizes follow the system small-icon size. The buffer adds 10, so a 16-pixel
			/// icon gives a 26-pixel gutter before the submenu text.
			/// </summary>
			int IMAGE_WIDTH				= SystemInformation.SmallIconSize.Width;
			int IMAGE_HEIGHT			= SystemInformation.SmallIconSize.Height;	      
			int IMAGE_BUFFER_SIZE		= SystemInformation.SmallIconSize.Width + 10;

			public MenuHelper(MenuImage mi, MenuItem menuItem, Graphics graphics, ImageList imageList) 
			{		
				_mi = mi;
				_menuItem = menuItem;
				_graphics = graphics;
				_imageList = imageList;
			}

			public int CalcHeight()
			{
				if(_menuItem.Text == "-")
				{
					return SEPERATOR_HEIGHT;
				}
				else
				{
					// Example: a 13-pixel menu font and 16-pixel icons give max(13,16) + 2 = 18.
					return Math.Max(SystemInformation.MenuFont.Height, SystemInformation.SmallIconSize.Height) + (SBORDER_WIDTH * 2);
				}
			}

			public int CalcWidth()
			{
				int itemWidth, shortcutWidth;
		
				StringFormat format = new StringFormat();
				// Showing hotkey prefixes makes the measurement treat "&" the same way
				// DrawMenuText does.
				format.HotkeyPrefix = HotkeyPrefix.Show;

				SizeF itemSize = _graphics.MeasureString(_menuItem.Text, SystemInformation.MenuFont, 1000, format);
				itemWidth = (int)itemSize.Width;
		
				shortcutWidth = (int)_graphics.MeasureString(ShortcutText, SystemInformation.MenuFont, 1000, format).Width;
			
				if(IsTopLevel())
				{
					return itemWidth;
				}	      		
				else
				{            
					// Example: 26 for the gutter, 60 for the text, 20 of spacing and 40 for the
					// shortcut give 146. Top-level items use the text width alone.
					return IMAGE_BUFFER_SIZE + itemWidth + SHORTCUT_BUFFER_SIZE + shortcutWidth;

				}				
			}

			public bool HasShortcut()
			{
				return _menuItem.ShowShortcut && (_menuItem.Shortcut != Shortcut.None);
			}

			public bool IsSeperator()
			{
				return _menuItem.Text == "-";
			}

			public bool IsTopLevel()
			{
				return _menuItem.Parent is MainMenu;
			}

			public string ShortcutText
			{
				get
				{
					if(_menuItem.ShowShortcut && ((int)_menuItem.Shortcut != 0))
					{
						Keys key = (Keys) _menuItem.Shortcut;
						// Produces a tab character followed by the key converter's name for the
						// shortcut, such as Ctrl+S.
						return Convert.ToChar(Keys.Tab) + TypeDescriptor.GetConverter(key.GetType()).ConvertToString(key);
					}
					else
					{
						return null;
					}
				}
			}

			public void DrawMenu(Rectangle bounds, bool selected, int indexValue)
			{
				// A checked item shows a check box in the icon slot instead of its image.
				if(_menuItem.Checked)                        			
				{
					DrawCheckBox(bounds);
				}
				else
				{
					if(indexValue > -1)
					{
						Image menuImage = _imageList.Images[indexValue];
						DrawImage(menuImage, bounds);
					}
				}
			}


			public void DrawBackground(System.Windows.Forms.DrawItemEventArgs e)
			{
				Rectangle rectBackgroundIcon;
				Rectangle bounds = e.Bounds;
				DrawItemState state = e.State;

				if(IsTopLevel())
				{
					_graphics.FillRectangle(new SolidBrush(_mi.control), bounds);
					DrawMenuText(bounds);

					MainMenu mainMenu = (MainMenu)_menuItem.Parent;
					int Count = mainMenu.MenuItems.Count;
					
					// The last top-level item also fills a 19-pixel-high band from its left edge
					// towards the form's right edge, so the bar's color continues past the final
					// item.
					if (_menuItem.Index == Count - 1)
					{
						Rectangle rectBackGround = new Rectangle(
							e.Bounds.X,
							e.Bounds.Y,
							mainMenu.GetForm().ClientRectangle.Right - (e.Bounds.X - mainMenu.GetForm().ClientRectangle.X - 4),
							19);
		
						e.Graphics.FillRectangle(new SolidBrush(_mi.control),rectBackGround);
					}
					// Cases match exact flag combinations. Selected|NoAccelerator gets the pressed
					// outline, HotLight|NoAccelerator gets the hover fill, and any other
					// combination falls to default.
					switch (state)
					{
						case DrawItemState.Selected | DrawItemState.NoAccelerator :
							_graphics.FillRectangle(new SolidBrush(_mi.control), bounds);
							DrawMenuText(bounds);
							// Width is reduced by one because DrawRectangle paints its right edge
							// at X+Width, which would leave the item bounds. It is restored for
							// the line below.
							bounds.Width -= 1;
							_graphics.DrawRectangle(new Pen(new SolidBrush(_mi.controlDark)), bounds);
							bounds.Width +=1;
							_graphics.DrawLine(new Pen(_mi.grad1), bounds.X , bounds.Bottom,bounds.Right, bounds.Bottom);
							break;
						case DrawItemState.HotLight | DrawItemState.NoAccelerator:
							_graphics.FillRectangle(new SolidBrush(_mi.grad1), bounds);
							DrawMenuText(bounds);
							bounds.Height -=1;		    	
							bounds.Width -=1;		    	
							_graphics.DrawRectangle(new Pen(new SolidBrush(_mi.linha )), bounds);
							bounds.Height +=1;		    				
							bounds.Width +=1;		    				
							break;
						default:
							_graphics.DrawLine(new Pen(Color.White), bounds.X , bounds.Bottom,bounds.Right, bounds.Bottom);	
							DrawMenuText(bounds);
							break;
					}				
				}
				else
				{
					_graphics.FillRectangle(new SolidBrush(_mi.whiteColor), bounds);

					// The icon strip is IMAGE_WIDTH + 5 wide, for example 21 pixels for 16-pixel
					// icons.
					rectBackgroundIcon = new Rectangle(bounds.X,bounds.Y,IMAGE_WIDTH + 5 ,bounds.Height);
					_graphics.FillRectangle(new SolidBrush(_mi.control),rectBackgroundIcon);

					DrawMenuText(bounds);

					// A selected submenu item is repainted with the highlight fill over both the
					// strip and the background, and its text is drawn again on top.
					if(state == (DrawItemState.NoAccelerator | DrawItemState.Selected))
					{
						_graphics.FillRectangle(new SolidBrush(_mi.grad1), bounds);
						DrawMenuText(bounds);
						bounds.Height -=1;		    	
						bounds.Width -=1;		    	
						_graphics.DrawRectangle(new Pen(new SolidBrush(_mi.linha )), bounds);
						bounds.Height +=1;		    				
						bounds.Width +=1;		    				
					}
				}

			}

			public void DrawSeperator(Rectangle bounds)
			{
				Pen pen = new Pen(SystemColors.ControlDark);

				// The separator starts after the image gutter, in line with the submenu text.
				int leftX = bounds.Left + IMAGE_BUFFER_SIZE;
				int rightX = leftX + bounds.Width;
				int yPos = bounds.Top + bounds.Height / 2;
				_graphics.DrawLine(pen, leftX, yPos, rightX, yPos);
			}

			 
			private void DrawMenuText(Rectangle bounds)
			{
				if(IsSeperator()){return;}

				Font font = SystemInformation.MenuFont;
				SolidBrush brush;
				if(!_menuItem.Enabled)
				{
					brush = new SolidBrush(SystemColors.GrayText);
				}
				else
				{
					brush = new SolidBrush(SystemColors.MenuText);
				}
				StringFormat format = new StringFormat();
				format.HotkeyPrefix = HotkeyPrefix.Show;
				
				if (IsTopLevel())
				{
					// Text is vertically centred. It sits 5 pixels in on the bar, and after the
					// image gutter in submenus.
					_graphics.DrawString(_menuItem.Text, font, brush, bounds.Left + 5, bounds.Top + (bounds.Height - font.Height) / 2, format);
				}
				else
				{
					_graphics.DrawString(_menuItem.Text, font, brush, bounds.Left + IMAGE_BUFFER_SIZE, bounds.Top + (bounds.Height - font.Height) / 2, format);
				}

				if(!IsTopLevel() && HasShortcut())
				{
					StringFormat format2 = new StringFormat();
					format2.HotkeyPrefix = HotkeyPrefix.Show;
					// The shortcut is laid out right-to-left from a point 15 pixels short of
					// bounds.Width.
					format2.FormatFlags |= StringFormatFlags.DirectionRightToLeft;

					_graphics.DrawString(ShortcutText, font, brush, bounds.Width - LBUFFER_WIDTH, bounds.Top + (bounds.Height - font.Height) / 2, format2);
				}
			}

			private void DrawCheckBox(Rectangle bounds)
			{
				ButtonState state = ButtonState.Flat;

				if(_menuItem.Checked)
					state |= ButtonState.Checked;

				if(!_menuItem.Enabled)
					state |= ButtonState.Inactive;

				// The check box uses the same size and vertical centring as a menu image.
				ControlPaint.DrawCheckBox(_graphics, bounds.Left + 1, bounds.Top + (bounds.Height - IMAGE_HEIGHT) / 2, IMAGE_WIDTH, IMAGE_HEIGHT, state);
			}

			private void DrawImage(Image menuImage, Rectangle bounds)
			{
				if(_menuItem.Enabled)
				{
					_graphics.DrawImage(menuImage,
						bounds.Left + 1, bounds.Top + (bounds.Height - IMAGE_HEIGHT) / 2, IMAGE_WIDTH, IMAGE_HEIGHT);
				}
				else
				{
					// Disabled items get a greyed version of the image, placed one pixel further
					// right than the enabled one.
					ControlPaint.DrawImageDisabled(_graphics, menuImage,
						bounds.Left + 2, bounds.Top + (bounds.Height - IMAGE_HEIGHT) / 2, SystemColors.Menu);
				}
			}
		}
		#endregion MenuHelper

	}
}
