/*
 * Extends the inherited menu model for a start screen. It exposes the inherited menu items as
 * tiles, gives each a tile image file name, and holds three panel visibility strings and a z-index
 * that skin bindings read through the property objects. The constructor runs Init, which hides the
 * three panels and labels the items. The three expander commands act as a toggle group: opening
 * one panel hides the other two and sets the z-index to 100, and closing the open panel sets it to
 * -1. Two navigation commands execute either the first item of a new navigation bar or the item
 * saved as Settings.
 */
using System;
using MediaPortal.Core.General;
using MediaPortal.UI.Presentation.DataObjects;
using MediaPortal.UiComponents.SkinBase.Models;
using MediaPortal.UI.SkinEngine.SpecialElements.Controls;

namespace MediaPortal.UiComponents.MetroSkin.Models
{
    /// <summary>
    /// Class to query the menu for the start menu
    /// </summary>
    public class StartMenuModel : MenuModel
    {
        #region Private & Protected Fields
        protected const string MODEL_ID_STR = "09763B7C-AC7D-48F3-A000-7B3628AEAF71";
        protected const string REGISTERED_ACTIONS_KEY = "StartMenuModel: RegisteredActions";
        /// <summary>
        /// Init sets this to the inherited MenuItems list object itself, so tile labels are written
        /// onto the base model's items.
        /// </summary>
        private ItemsList m_menuitems;
        /// <summary>
        /// Holds the last item whose Name label equals "Settings" during Init. It stays null if no
        /// item matched, which SettingsNav checks.
        /// </summary>
        private ListItem m_settingsnav;
        protected object _syncObj = new object();

        //Start Menu Item visibility
        protected AbstractProperty _topscreenoptionsvisibility = new WProperty(typeof(string), string.Empty);
        /// <summary>
        /// Each visibility field holds "Hidden" or "Visible". The commands compare against "Hidden"
        /// exactly, so any other value counts as visible.
        /// </summary>
        protected AbstractProperty _rightsidemenuvisibility = new WProperty(typeof(string), string.Empty);
        protected AbstractProperty _bottomscreenoptionsvisibility = new WProperty(typeof(string), string.Empty);

        //StartMenuzIndex so start menu appears above everything else
        protected AbstractProperty _gridzindex = new WProperty(typeof(int));
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor, inits the menu
        /// </summary>
        public StartMenuModel()
        {
            Init();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Get the modelId for the model
        /// </summary>
        public Guid ModelId
        {
            // Parses the constant on every read, so each call returns a new but equal Guid.
            get { return new Guid(MODEL_ID_STR); }
        }
        
        /// <summary>
        /// Get the items to for the StartMenu<see cref="ItemsList"/> to show
        /// </summary>
        public ItemsList HomeTiles
        {
            get { return m_menuitems; }
        }

        //Top start menu options visibility
        public string TopScreenOptionsVisibility
        {
            get
            {
                return (string)_topscreenoptionsvisibility.GetValue();
            }
            // The setters are internal, so only code in this assembly, such as the commands below,
            // changes this state.
            internal set
            {
                _topscreenoptionsvisibility.SetValue(value);
            }
        }
        /// <summary>
        /// Returns the property object itself so bindings can observe changes made through the
        /// string property.
        /// </summary>
        public AbstractProperty TopScreenOptionsVisibilityProperty
        {
            get { return _topscreenoptionsvisibility; }
        }

        //Right start menu options visibility
        public string RightSidemenuVisibility
        {
            get
            {
                return (string)_rightsidemenuvisibility.GetValue();
            }
            internal set
            {
                _rightsidemenuvisibility.SetValue(value);
            }
        }
        public AbstractProperty RightSidemenuVisibilityProperty
        {
            get { return _rightsidemenuvisibility; }
        }

        //Bottom start menu options visibility
        public string BottomScreenOptionsVisibility
        {
            get
            {
                return (string)_bottomscreenoptionsvisibility.GetValue();
            }
            internal set
            {
                _bottomscreenoptionsvisibility.SetValue(value);
            }
        }
        public AbstractProperty BottomScreenOptionsVisibilityProperty
        {
            get { return _bottomscreenoptionsvisibility; }
        }


        //Z-INDEX for overlapping customized start menu items
        public int MenuGridZIndex
        {
            get
            {
                return (int)_gridzindex.GetValue();
            }
            internal set
            {
                _gridzindex.SetValue(value);
            }
        }
        public AbstractProperty MenuGridZIndexProperty
        {
            get { return _gridzindex; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Can run more than once. Each run resets all three panels to Hidden and relabels every
        /// item, but leaves MenuGridZIndex unchanged.
        /// </summary>
        public void Init()
        {
            // StartMenu variables:
            TopScreenOptionsVisibility = "Hidden";
            RightSidemenuVisibility = "Hidden";
            BottomScreenOptionsVisibility = "Hidden";
            // HomeTiles exposes the inherited MenuItems list itself, so the loop below labels its
            // items in place.
            m_menuitems = MenuItems;
            //Assign the tile image Uris here:
            foreach (ListItem item in m_menuitems)
            {
                // The Name label becomes the base of the tile file name, so a label "Videos" gives
                // "Videos.jpg".
                string name = (item.Label("Name", "")).ToString();
                string fileName = name + ".jpg";
                string defaultFileName = "defaultTileImg.jpg";
                // Looks up images\<name>.jpg in the skin resources. A null or empty result means
                // the skin has no such file.
                string tileImagePath = MediaPortal.UI.SkinEngine.SkinManagement.SkinContext.SkinResources.GetResourceFilePath(string.Format(@"{0}\{1}", "images", fileName));
                if(!string.IsNullOrEmpty(tileImagePath))
                {
                    // Stores the bare file name, not the resolved path.
                    item.SetLabel("TileImgUri",fileName);
                }
                else
                {
                    // Items without their own image share the default file name.
                    item.SetLabel("TileImgUri", defaultFileName);
                }
                // If several items are named Settings, the last one in the list is kept.
                if(name == "Settings")
                {
                    m_settingsnav = item;
                }
            }
        }
        #endregion Public methods

        #region Public commands
        public void TopExpanderClick()
        {
            // For example, with the right panel open, a click here shows the top panel, hides the
            // right one and sets z-index 100. A second click hides the top panel and sets -1.
            if(TopScreenOptionsVisibility == "Hidden")
            {
                TopScreenOptionsVisibility = "Visible";
                RightSidemenuVisibility = "Hidden";
                BottomScreenOptionsVisibility = "Hidden";
                MenuGridZIndex = 100;
            }
            else
            {
                TopScreenOptionsVisibility = "Hidden";
                // Only this panel is hidden here, because opening any panel through these commands
                // already hid the others.
                MenuGridZIndex = -1;
            }
        }
        public void RightExpanderClick()
        {
            // Same toggle as the top expander, with the right panel as the one shown.
            if(RightSidemenuVisibility == "Hidden")
            {
                RightSidemenuVisibility = "Visible";
                TopScreenOptionsVisibility = "Hidden";
                BottomScreenOptionsVisibility = "Hidden";
                MenuGridZIndex = 100;
            }
            else
            {
                RightSidemenuVisibility = "Hidden";
                MenuGridZIndex = -1;
            }
        }
        public void BottomExpanderClick()
        {
            // Same toggle again, with the bottom panel as the one shown.
            if (BottomScreenOptionsVisibility == "Hidden")
            {
                BottomScreenOptionsVisibility = "Visible";
                TopScreenOptionsVisibility = "Hidden";
                RightSidemenuVisibility = "Hidden";
                MenuGridZIndex = 100;
            }
            else
            {
                BottomScreenOptionsVisibility = "Hidden";
                MenuGridZIndex = -1;
            }
        }
        public void HomeNav()
        {
            // Builds a new navigation bar on every call and executes its first navigation item, so
            // that list must hold at least one entry.
            WorkflowNavigationBar navigationBar = new WorkflowNavigationBar();
            navigationBar.NavigationItems[0].Execute();
        }
        public void SettingsNav()
        {
            // Does nothing when Init found no Settings item.
            if (m_settingsnav != null)
                m_settingsnav.Execute();
        }
        #endregion

    }
}
