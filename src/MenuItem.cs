using System;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TellaNo
{
    /// <summary>
    /// Helper class represents a single entry in a MenuScreen. By default this
    /// just draws the entry text string, but it can be customized to display menu
    /// entries in different ways. This also provides an event that will be raised
    /// when the menu entry is selected.
    /// </summary>
    class MenuItem
    {
        /// <summary>
        /// The text rendered for this entry.
        /// </summary>
        private string text;
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        private string tooltip;
        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value; }
        }


        /// <summary>
        /// The position at which the entry is drawn. This is set by the MenuScreen
        /// each frame in Update.
        /// </summary>
        private Vector2 position;
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }


        /// <summary>
        /// This event is raised when the entry is selected.
        /// </summary>
        public event EventHandler<PlayerIndexEventArgs> Selected;

        // making the text look better and having it glow instead of being flat
        // this part makes the shadow seen in menu text
        Color shadowColor = Color.Black;
        // this part makes the glow in menu text
        Color color = new Color();
        // making the text grow on selection
        float scale = 1f;
        // increasing/decreasing size
        float scaleFactor = .001f;

        /// <summary>
        /// Method for raising the Selected event.
        /// </summary>
        /// <remarks>
        /// Since this is an event, OnSelect method is required.
        /// </remarks>
        internal virtual void OnSelect(PlayerIndex playerIndex)
        {
            // With no subscribers the event is null, so selecting the entry does nothing.
            if (Selected != null)
                Selected(this, new PlayerIndexEventArgs(playerIndex));
        }

        /// <summary>
        /// Constructs a new menu entry with the specified text.
        /// </summary>
        public MenuItem(string text, string tooltip)
        {
            this.text = text;
            this.tooltip = tooltip;
        }
        /// <summary>
        /// Updates the menu entry.
        /// </summary>
        public void Update(MenuScreen screen, bool itemSelected, GameTime gameTime)
        {
        }


        /// <summary>
        /// Method that wraps tooltip text into a readable block.
        /// </summary>
        public string WrapText(SpriteFont spriteFont, string text, float maxLineWidth)
        {
            // Splits on single spaces only, so two spaces in a row give an empty word that still
            // adds a space width. A word wider than maxLineWidth is never broken: it gets a line
            // to itself, and if it is the first word the result starts with a line break. text
            // must not be null.
            string[] words = text.Split(' ');

            StringBuilder lines = new StringBuilder();
            float lineWidth = 0f;
            float spaceWidth = spriteFont.MeasureString(" ").X;

            foreach (string word in words)
            {
                Vector2 size = spriteFont.MeasureString(word);

                // The test is strict, so a word that would end exactly at the limit wraps. With a
                // limit of 220, lineWidth 200 plus a word 30 wide gives 230, so the word starts a
                // new line and lineWidth becomes 30 plus one space width.
                if (lineWidth + size.X < maxLineWidth)
                {
                    lines.Append(word + " ");
                    lineWidth += size.X + spaceWidth;
                }
                else
                {
                    lines.Append("\n" + word + " ");
                    lineWidth = size.X + spaceWidth;
                }
            }

            return lines.ToString();
        }   

        // Drawing the menu items from the menu screen
        public void Draw(MenuScreen screen, bool itemSelected, GameTime gameTime)
        {
            // Called every frame for every entry; only the selected entry draws the tooltip block
            // and pulses.
            ScreenManager screenManager = screen.ScreenManager;
            SpriteBatch spriteBatch = screenManager.SpriteBatch;
            SpriteFont the_font = screenManager.Font;
            SpriteFont tooltipFont = screenManager.TooltipFont;
            
            // The tooltip is wrapped again on every Draw, so a changed Tooltip shows on the next
            // frame. 220 is the wrap width for the column drawn 300 pixels from the right edge.
            string words = WrapText(tooltipFont, tooltip, 220f);

            // Draws the tooltip and adds the movement animation when the menu items are selected
            Vector2 temp_position = position;
            if (itemSelected)
            {

                // Tooltips for the menu items
                color = Color.Yellow;
                
                temp_position += new Vector2(5, 0);
                // While selected, scale moves one step per Draw, which gives the pulsing size.
                scale += scaleFactor;

                // Tooltip and highlighted text fade in and out with the screen transition.
                color *= screen.TransitionAlpha;

                // Drawing the information text for a selected menu item
                spriteBatch.DrawString(tooltipFont, "Tooltips:", new Vector2(screenManager.GraphicsDevice.Viewport.Width - 300, 220), color);
                spriteBatch.DrawString(tooltipFont, words, new Vector2(screenManager.GraphicsDevice.Viewport.Width - 300, 250), color);
           
               
            }

            else
            {
                color = Color.White;
                color *= screen.TransitionAlpha;
                temp_position = position;
                scale = 1;
            }

            // The bounds are checked after the step, so scale overshoots by one step before
            // turning. From 1 it climbs to about 1.051 over 51 frames, then falls back.
            // scaleFactor keeps its sign on deselect, so a new selection may first dip one step
            // below 1 and then grow.
            if (scale < 1f || scale > 1.05f)
            {
                scaleFactor *= -1;
            }

            // tiny offest to center the text at the middle of the screen
            Vector2 offset = new Vector2(0f, the_font.LineSpacing / 2);

            //Drawing shadow to make it look better
            spriteBatch.DrawString(the_font, text, temp_position + new Vector2(0, 2), shadowColor, 0, offset, scale, SpriteEffects.None, 0);
            // Draw text, centered on the middle of the line, to make the menu item
            spriteBatch.DrawString(the_font, text, temp_position, color, 0, offset, scale,SpriteEffects.None, 0);
            
        }

        /// <summary>
        /// Queries how much space this menu entry requires.
        /// </summary>
        public virtual int GetHeight(MenuScreen screen)
        {
            return screen.ScreenManager.Font.LineSpacing;
        }

        /// <summary>
        /// Queries how wide the entry is, used for centering on the screen.
        /// </summary>
        public virtual int GetWidth(MenuScreen screen)
        {
            // The width is truncated to whole pixels and ignores the selection scale.
            return (int)screen.ScreenManager.Font.MeasureString(Text).X;
        }
    }


}
