/*
 * Shows a modal dialog that edits one field of a shared AddNetworkItem, either as a text entry
 * with Cancel and OK or as a list of radio options with OK only. The title passed to
 * CreateComponents or CreateRadioComponents is stored and later acts as the key for three choices:
 * which item property UpdateInfo writes, whether the password field is used, and which option
 * starts selected. On OK the shared AddNetworkInfoSource is cleared and refilled from the updated
 * item, and then the navigator pops the dialog. Cancel pops without touching either. One of the
 * two Create methods must run before the page is shown, since they set Content.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Tizen.NUI.Text;

namespace SettingWiFi
{
    internal class AddNetworkInfoInputPage : DialogPage
    {
        /// <summary>
        /// Shared with the info source, so the property writes made here are what the refilled list
        /// displays.
        /// </summary>
        private AddNetworkItem mAddItem;
        /// <summary>
        /// Cleared and refilled on each OK; its Show methods only append rows.
        /// </summary>
        private AddNetworkInfoSource mInfoSource;
        private TextField mValueField;
        private RadioButton[] mRadioButtons;
        private RadioButtonGroup mGroup;
        /// <summary>
        /// Compared against resource strings in SetSelectedIndex and UpdateInfo, so it must equal
        /// one of those exact strings for a preset selection or an update to happen.
        /// </summary>
        private string mTitle;
        /// <summary>
        /// Number of radio options, equal to the lengths of mOptionNames and mRadioButtons.
        /// </summary>
        private int mCount;
        private string mImagesPath;
        private string[] mOptionNames;
        /// <summary>
        /// Index into mOptionNames: it is preset from the item's current value, moved by
        /// OnSelectionChanged, and read when OK is pressed.
        /// </summary>
        private int mSelectedIndex;

        internal AddNetworkInfoInputPage(AddNetworkItem item, AddNetworkInfoSource infoSource)
        {
            Logger.Debug("AddNetworkInfoInputPage");
            mAddItem = item;
            mInfoSource = infoSource;
            // Every radio button built by CreateRadioOptions joins this group, so selecting one
            // deselects the others.
            mGroup = new RadioButtonGroup();
            // Base folder for the radio icon images set in CreateRadioButtonStyle.
            mImagesPath = Resources.GetPath() + "/images/";
        }

        internal void CreateComponents(string title, string value)
        {
            mTitle = title;
            var itemContainer = new RecyclerViewItem()
            {
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                },
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = LayoutParamPolicies.WrapContent,
            };

            // The masked password field is used only when the title is exactly the password
            // header, and the value argument is then ignored.
            if (mTitle == Resources.IDS_WIFI_HEADER_PASSWORD)
            {
                mValueField = CreatePasswordField();
            }
            else
            {
                // The current value appears only as placeholder text, so the field's Text holds
                // just what the user types, and that text is what OnOkClicked stores.
                mValueField = new TextField()
                {
                    WidthSpecification = 600,
                    PlaceholderText = value,
                };
            }

            itemContainer.Add(mValueField);

            var cancelButton = new Button()
            {
                Text = Resources.IDS_WIFI_SK_CANCEL,
            };

            cancelButton.Clicked += OnCancelClicked;

            var okButton = new Button()
            {
                Text = Resources.IDS_WIFI_SK2_OK,
            };

            okButton.Clicked += OnOkClicked;

            var dialog = new AlertDialog();
            dialog.Title = title;
            dialog.Content = itemContainer;
            dialog.Actions = new View[] { cancelButton, okButton };

            Content = dialog;
        }

        internal TextField CreatePasswordField()
        {
            Logger.Debug();
            var field = new TextField()
            {
                WidthSpecification = 600,
                BackgroundColor = Color.Silver,
                PlaceholderText = Resources.IDS_WIFI_HEADER_PASSWORD,
            };

            var hiddenInput = new HiddenInput();
            // ShowLastCharacter keeps the newest typed character visible for
            // ShowLastCharacterDuration, here 1000 milliseconds, before it turns into the '*'
            // substitute.
            hiddenInput.Mode = HiddenInputModeType.ShowLastCharacter;
            hiddenInput.SubstituteCharacter = '*';
            hiddenInput.SubstituteCount = 0;
            hiddenInput.ShowLastCharacterDuration = 1000;

            field.SetHiddenInput(hiddenInput);
            return field;
        }

        /// <summary>
        /// Builds the radio dialog. The order of the options must match the positions
        /// SetSelectedIndex picks. For example, the security options must be None, WEP, WPA PSK
        /// and WPA2 PSK at positions 0 to 3.
        /// </summary>
        internal void CreateRadioComponents(string title, string[] options)
        {
            Logger.Debug("CreateRadioComponents" + title);

            mTitle = title;
            mOptionNames = options;
            // The array is sized here but its slots are filled only by CreateRadioOptions.
            mCount = options.Length;
            mRadioButtons = new RadioButton[mCount];
            // Runs after mTitle is set, because the title picks which item property is looked up.
            SetSelectedIndex();

            var optionView = new View()
            {
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Vertical
                },
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = LayoutParamPolicies.WrapContent,
            };

            var okButton = new Button()
            {
                Text = Resources.IDS_WIFI_SK2_OK,
            };

            okButton.Clicked += OnRadioOkClicked;
            CreateRadioOptions(optionView);
            // Must follow CreateRadioOptions, since the array slots are empty until then. The
            // index must also be below options.Length, so a security value of "WPA2 PSK" (index 3)
            // needs at least four options.
            mRadioButtons[mSelectedIndex].IsSelected = true;

            var dialog = new AlertDialog();
            dialog.Title = mTitle;
            dialog.Content = optionView;
            dialog.Actions = new View[] { okButton };
            Content = dialog;
        }

        /// <summary>
        /// Maps the item's current value for the dialog's title to a position in the option list.
        /// Any title or value not listed keeps the default 0, so a null SecurityType starts with
        /// the first option selected.
        /// </summary>
        private void SetSelectedIndex()
        {
            Logger.Debug();
            mSelectedIndex = 0;
            if (mTitle == Resources.IDS_ST_BUTTON_SECURITY_ABB)
            {
                switch (mAddItem.SecurityType)
                {
                    case "None":
                        mSelectedIndex = 0;
                        break;
                    case "WEP":
                        mSelectedIndex = 1;
                        break;
                    case "WPA PSK":
                        mSelectedIndex = 2;
                        break;
                    case "WPA2 PSK":
                        mSelectedIndex = 3;
                        break;
                }
            }
            else if (mTitle == Resources.IDS_WIFI_BODY_IP_SETTINGS)
            {
                switch (mAddItem.IPSettings)
                {
                    case "Static":
                        mSelectedIndex = 0;
                        break;
                    case "DHCP":
                        mSelectedIndex = 1;
                        break;
                }
            }
            else if (mTitle == Resources.IDS_WIFI_BODY_PROXY)
            {
                switch (mAddItem.ProxyType)
                {
                    case "None":
                        mSelectedIndex = 0;
                        break;
                    case "Manual":
                        mSelectedIndex = 1;
                        break;
                }
            }
        }

        private void CreateRadioOptions(View optionView)
        {
            for (int i = 0; i < mCount; i++)
            {
                // A per-iteration copy is needed because the loop variable i is one variable
                // shared by every iteration. Capturing i directly would make every handler report
                // mCount (3 with three options) instead of its own position.
                int index = i;
                var optionContainer = new View()
                {
                    Layout = new GridLayout()
                    {
                        GridOrientation = GridLayout.Orientation.Horizontal,
                        Columns = 2,
                        Rows = 1,
                        ColumnSpacing = 10,
                    },
                };

                mRadioButtons[i] = new RadioButton();
                // The button's own style object is edited by CreateRadioButtonStyle and then
                // applied back to the button.
                var buttonStyle = mRadioButtons[i].Style;
                CreateRadioButtonStyle(buttonStyle);
                mRadioButtons[i].SelectedChanged += (sender, args) => OnSelectionChanged(sender, args, index);
                mRadioButtons[i].ApplyStyle(buttonStyle);
                mRadioButtons[i].Size = new Size(48, 48);
                // Sets both the button and its icon to 48 by 48.
                mRadioButtons[i].Icon.Size = new Size(48, 48);

                mGroup.Add(mRadioButtons[i]);

                var label = new TextLabel(mOptionNames[i]);
                label.WidthSpecification = 150;

                optionContainer.Add(label);
                optionContainer.Add(mRadioButtons[i]);

                optionView.Add(optionContainer);
            }
        }

        /// <summary>
        /// Sets per-state icon opacity and images on the given style. Disabled states are dimmed to
        /// 0.4, selected states use the "on" image and the other states the "off" image, and the
        /// background image is emptied.
        /// </summary>
        private void CreateRadioButtonStyle(ButtonStyle buttonStyle)
        {
            Logger.Debug();
            buttonStyle.Icon.Opacity = new Selector<float?>()
            {
                Normal = 1,
                Selected = 1,
                Disabled = 0.4f,
                DisabledSelected = 0.4f,
            };

            buttonStyle.Icon.BackgroundImage = "";
            buttonStyle.Icon.ResourceUrl = new Selector<string>()
            {
                Normal = mImagesPath + "controller_btn_radio_off.png",
                Selected = mImagesPath + "controller_btn_radio_on.png",
                Disabled = mImagesPath + "controller_btn_radio_off.png",
                DisabledSelected = mImagesPath + "controller_btn_radio_on.png",
            };
        }

        /// <summary>
        /// Runs for both the selection and the deselection of button i. Only a selection moves
        /// mSelectedIndex, so when the group deselects the previous button the new index stays in
        /// place whichever event comes first.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectedChangedEventArgs e, int i)
        {
            Logger.Debug($"{i}th RadioButton's IsSelected is changed to {e.IsSelected}.");
            if (e.IsSelected)
            {
                mSelectedIndex = i;
                Logger.Debug("Selected index: " + mSelectedIndex);
            }
        }

        /// <summary>
        /// Stores the selected option's name itself, not its index, into the item.
        /// </summary>
        private void OnRadioOkClicked(object source, ClickedEventArgs args)
        {
            Logger.Debug("OnRadioOkClicked");
            // Clearing first matters because the Show calls in UpdateInfo append; without it the
            // old rows would stay and the new ones would be added after them.
            mInfoSource.Clear();
            UpdateInfo(mTitle, mOptionNames[mSelectedIndex]);
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
        }

        private void OnOkClicked(object sender, ClickedEventArgs e)
        {
            Logger.Debug("OnOkClicked : " + mTitle);
            mInfoSource.Clear();
            // Stores whatever text the field holds, which is empty if nothing was typed, since the
            // placeholder is not part of Text.
            UpdateInfo(mTitle, mValueField.Text);
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
        }

        /// <summary>
        /// Leaves the item and the info source unchanged.
        /// </summary>
        private void OnCancelClicked(object sender, ClickedEventArgs e)
        {
            Logger.Debug("OnCancelClicked");
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
        }

        /// <summary>
        /// Writes value into the item property chosen by fieldName and refills the source. Network
        /// name, security and password refill it with ShowNetworkInfo, while IP settings and proxy
        /// use ShowAdvancedInfo, so after an update the list holds only that group's rows. A
        /// fieldName matching none of the five leaves the item unchanged and the already cleared
        /// source empty.
        /// </summary>
        private void UpdateInfo(string fieldName, string value)
        {
            Logger.Debug("UpdateInfo");
            if (fieldName == Resources.IDS_WIFI_BODY_NETWORK_NAME)
            {
                Logger.Debug("Name: Updating value to " + value + " from " + mAddItem.NetworkName);
                mAddItem.NetworkName = value;
                mInfoSource.ShowNetworkInfo();
            }
            else if (fieldName == Resources.IDS_ST_BUTTON_SECURITY_ABB)
            {
                Logger.Debug("Security: Updating value to " + value + " from " + mAddItem.SecurityType);
                mAddItem.SecurityType = value;
                mInfoSource.ShowNetworkInfo();
            }
            else if (fieldName == Resources.IDS_WIFI_BODY_IP_SETTINGS)
            {
                Logger.Debug("IP: Updating value to " + value + " from " + mAddItem.IPSettings);
                mAddItem.IPSettings = value;
                mInfoSource.ShowAdvancedInfo();
            }
            else if (fieldName == Resources.IDS_WIFI_BODY_PROXY)
            {
                Logger.Debug("Proxy: Updating value to " + value + " from " + mAddItem.ProxyType);
                mAddItem.ProxyType = value;
                mInfoSource.ShowAdvancedInfo();
            }
            else if (fieldName == Resources.IDS_WIFI_HEADER_PASSWORD)
            {
                // Unlike the other branches, this one leaves the value itself out of the log.
                Logger.Debug("Password: Updating value");
                mAddItem.Password = value;
                mInfoSource.ShowNetworkInfo();
            }
        }
    }
}
