/*
 * A user control that loads media profiles from several configured devices into one grid and lets
 * the user edit the selected profiles together. SetDevices and SetCookie supply the inputs, and
 * Load creates one Device per configuration and subscribes to its load, profile and log events.
 * Each event is passed to the dispatcher and updates the shared Profiles collection the grid is
 * bound to. A selection change rebuilds every editor from values merged across all selected
 * profiles, and an edit is written to each of them; the `updating` flag keeps refills from being
 * written back. Apply saves changed profiles, Update reloads their devices, and Close closes the
 * devices and restores the localization and merged resources.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Resources;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using CameraConfigurators.Common;
using OnvifLib.Localization;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace OnvifLib
{
  public partial class MainPage : UserControl, IConfiguratorInterface
  {
    /// <summary>
    /// Raised by Close only when the control was not already collapsed, so calling Close twice
    /// raises it once.
    /// </summary>
    public event EventHandler CloseEvent;

    /// <summary>
    /// Set by SetDevices and enumerated by Load, so SetDevices has to be called before Load.
    /// </summary>
    private IEnumerable<DeviceConfiguration> DevicesConfiguration;

    /// <summary>
    /// Passed unchanged to every Device created in Load; it stays null if SetCookie was never
    /// called.
    /// </summary>
    private CookieContainer CustomCookie;

    /// <summary>
    /// Holds the rows of all devices. Each device's rows are kept in the order that device lists
    /// them, because ProfileChanged computes insert positions from the device's first row.
    /// </summary>
    private ObservableCollection<ProfileInfo> Profiles = new ObservableCollection<ProfileInfo>();

    /// <summary>
    /// Devices created by the latest Load; ClearDevices detaches from them, closes them and empties
    /// this list.
    /// </summary>
    private List<Device> Devices = new List<Device>();

    /// <summary>
    /// UI culture of the thread that constructed the page, given to every Device.
    /// </summary>
    private CultureInfo Culture;

    /// <summary>
    /// Checks every 100 ms whether any device is still loading and shows or hides the busy control.
    /// It is replaced on each Load.
    /// </summary>
    private DispatcherTimer BusyTimer;

    /// <summary>
    /// Resource manager that was active before the constructor installed this page's strings; Close
    /// puts it back.
    /// </summary>
    private ResourceManager OldResourceManager;

    /// <summary>
    /// Scroll viewer styles merged into the application resources while the page lives; Close
    /// removes them.
    /// </summary>
    private ResourceDictionary ScrollDict;

    /// <summary>
    /// Bounds shared by all selected profiles, computed in UpdateBitrateDetails; Int32.MinValue
    /// means no options are known. Both the preset list and typed bitrates are clamped against
    /// them.
    /// </summary>
    private int MinBitRate = Int32.MinValue;

    private int MaxBitRate = Int32.MinValue;

    private string _BitrateText;
    /// <summary>
    /// Setting the text immediately pushes the parsed, clamped value to every selected profile,
    /// unless an editor refresh is in progress.
    /// </summary>
    public string BitrateText
    {
      get
      {
        return _BitrateText;
      }
      set
      {
        _BitrateText = value;
        UpdateBitrateFromText();
      }
    }

    /// <summary>
    /// Set by a tab change; the next layout pass of the log scrolls it to the bottom once and then
    /// clears the flag.
    /// </summary>
    private bool UpdateLogScrollBar;

    public MainPage()
    {
      var rsUri = new Uri("/DeploymentTool.UI.Theme;component/Themes/Styles/System.Windows.ScrollViewer.xaml", UriKind.Relative);
      ScrollDict = new ResourceDictionary { Source = rsUri };
      Application.Current.Resources.MergedDictionaries.Add(ScrollDict);

      InitializeComponent();

      OldResourceManager = LocalizationManager.Manager.ResourceManager;
      // A new LocalizationManager backed by this assembly's strings replaces the global one; Close
      // restores only its ResourceManager, not the previous manager instance.
      LocalizationManager.Manager = new LocalizationManager();
      LocalizationManager.Manager.ResourceManager = Strings.ResourceManager;

      Culture = Thread.CurrentThread.CurrentUICulture;
    }

    private void LayoutRoot_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
      // Calling the selection handler with null arguments initializes the buttons and editors for
      // an empty selection.
      CameraProfilesCtrl.ItemsSource = Profiles;

      CameraProfilesCtrl_SelectionChanged(null, null);

      // Only starts the spinner's animation state; its visibility is driven separately through
      // BusyCtrl by BusyTimer.
      VisualStateManager.GoToState(BusySpinnerCtrl, "Working", false);
    }

    public void SetCookie(CookieContainer c)
    {
      CustomCookie = c;
    }

    /// <summary>
    /// Strips a trailing ":digest" from each username in place, on the caller's objects. IndexOf
    /// finds the first occurrence, so "admin:digest" becomes "admin" and "a:digest:digest" becomes
    /// "a".
    /// </summary>
    public void SetDevices(IEnumerable<DeviceConfiguration> devices)
    {
      foreach (var device in devices)
      {
        if (device.Username.EndsWith(":digest"))
        {
          device.Username = device.Username.Substring(0,
                                                       device.Username.IndexOf(":digest"));
        }
      }

      DevicesConfiguration = devices;
    }

    public void SetFilter(int index, string filter)
    {
      // Filters the first column down to rows equal to the filter value; notifications are
      // suspended so the grid refilters once instead of after the clear and again after the add.
      var filterDescriptor = CameraProfilesCtrl.Columns[0].ColumnFilterDescriptor;
      filterDescriptor.SuspendNotifications();
      filterDescriptor.DistinctFilter.Clear();
      filterDescriptor.DistinctFilter.AddDistinctValue(filter);
      filterDescriptor.ResumeNotifications();
    }

    public void HideCancelBtn()
    {
      CancelBtn.Visibility = System.Windows.Visibility.Collapsed;
    }

    public void Load()
    {
      // Any devices from an earlier Load are closed and their rows dropped before the new ones are
      // created.
      ClearDevices();

      foreach (var config in DevicesConfiguration)
      {
        var device = new Device(config,
                                CustomCookie,
                                Culture);
        // Handlers are attached before LoadDevice so that events raised during loading reach this
        // page.
        device.DeviceLoaded += DeviceLoaded;
        device.ProfileChanged += ProfileChanged;
        device.LogMessage += LogMessage;
        device.LoadDevice();
        Devices.Add(device);
      }

      if (BusyTimer != null)
      {
        // The previous timer is stopped before being replaced, otherwise two timers would keep
        // toggling the busy control.
        BusyTimer.Stop();
      }

      BusyTimer = new DispatcherTimer
      {
        Interval = TimeSpan.FromMilliseconds(100),
      };
      BusyTimer.Tick += (s, ee) =>
      {
        BusyCtrl.Visibility = Devices.Any(el => el.Loading) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
      };
      BusyTimer.Start();
    }

    private void DeviceLoaded(Device device, bool loaded)
    {
      // Profiles is bound to the grid, so the update is queued on the dispatcher. The Closing
      // check drops callbacks queued before the device was closed.
      Dispatcher.BeginInvoke(new Action(() =>
      {
        if (device.Closing) { return; }

        // Remove any profiles that has been removed
        foreach (var removedProfile in Profiles.Where(e => e.DeviceInfo.Device == device && !device.Information.Profiles.Any(ee => ee.ProfileToken == e.ProfileToken)).ToList())
        {
          // The matches were copied with ToList, so removing from Profiles here does not disturb
          // the enumeration. Rows are matched by ProfileToken within this device, and this runs
          // whether or not the load succeeded.
          Profiles.Remove(removedProfile);
        }

        // Add reloaded profiles
        if (loaded)
        {
          foreach (var profile in device.Information.Profiles)
          {
            var existing = Profiles.FirstOrDefault(e => e.DeviceInfo.Device == device && e.ProfileToken == profile.ProfileToken);
            if (existing != null)
            {
              // Replacing in place keeps the row's position in the grid; only profiles that are
              // new to the grid are appended.
              Profiles[Profiles.IndexOf(existing)] = profile;
            }
            else
            {
              Profiles.Add(profile);
            }
          }
        }

        // Select the first one if nothing is selected
        if (CameraProfilesCtrl.SelectedItem == null)
        {
          // Items reflects the grid's filtered view, so this picks the first visible row, or
          // nothing if the filter hides all rows.
          CameraProfilesCtrl.SelectedItem = CameraProfilesCtrl.Items.Count > 0 ? CameraProfilesCtrl.Items[0] : null;
        }
      }));
    }

    private void ProfileChanged(Device device, ProfileInfo profile, bool added, bool removed)
    {
      // The selection is captured by Token before Profiles changes, because inserting or replacing
      // rows can drop grid selection; it is restored by token at the end.
      Dispatcher.BeginInvoke(new Action(() =>
      {
        if (device.Closing) { return; }

        var selectedTokens = (from el in CameraProfilesCtrl.SelectedItems.OfType<ProfileInfo>() select el.Token).ToList();

        if (added)
        {
          // The insert position is the device's first row plus the profile's index in the device's
          // own list. Example: first row at 3, profile index 2 gives position 5; if 5 is not below
          // Count the profile is appended. At least one row of this device must already be in
          // Profiles.
          var idx = device.Information.Profiles.IndexOf(profile);
          var pos = Profiles.IndexOf(Profiles.First(e => e.DeviceInfo == device.Information));
          if (idx + pos < Profiles.Count)
          {
            Profiles.Insert(idx + pos, profile);
          }
          else
          {
            Profiles.Add(profile);
          }

          // A new profile is added to the selection only once no device is still loading.
          if (!Devices.Any(e => e.Loading))
          {
            selectedTokens.Add(profile.Token); // Automatically select an added profile so it's easier to setup new profiles with fixed or with PTZ
          }
        }
        else if (removed)
        {
          Profiles.Remove(profile);
        }
        else
        {
          // Same position rule as for an add; if the position is past the end, nothing is
          // replaced.
          var idx = device.Information.Profiles.IndexOf(profile);
          var pos = Profiles.IndexOf(Profiles.First(e => e.DeviceInfo == device.Information));
          if (idx + pos < Profiles.Count)
          {
            Profiles[idx + pos] = profile;
          }
        }

        // Tokens that no longer match a row are skipped; each restored row is scrolled into view,
        // so the last one ends up visible.
        CameraProfilesCtrl.SelectedItems.Clear();
        foreach (var token in selectedTokens)
        {
          var profileInfo = Profiles.FirstOrDefault(el => el.Token == token);
          if (profileInfo != null)
          {
            CameraProfilesCtrl.SelectedItems.Add(profileInfo);
            CameraProfilesCtrl.ScrollIntoView(profileInfo);
          }
        }
      }));
    }

    private void LogMessage(Device device, string description, Boolean fault)
    {
      Dispatcher.BeginInvoke(new Action(() =>
      {
        if (device.Closing) { return; }

        // Faults are logged in red and also switch to the log tab.
        AppInterop.AddToLog(LogCtrl, description, new SolidColorBrush(fault ? Colors.Red : Colors.Black));
        if (fault)
        {
          LogTabCtrl.IsSelected = true;
        }
      }));
    }

    public void Close()
    {
      // Devices are closed and their handlers detached first, so queued callbacks no longer touch
      // the page. Load must have run before Close, as BusyTimer is only created there.
      ClearDevices();
      BusyTimer.Stop();

      LocalizationManager.Manager.ResourceManager = OldResourceManager;

      if (ScrollDict != null)
      {
        Application.Current.Resources.MergedDictionaries.Remove(ScrollDict);
      }

      // Read before collapsing so that CloseEvent is raised only by the call that actually hides
      // the page.
      var alreadyCollapsed = Visibility == System.Windows.Visibility.Collapsed;

      Visibility = System.Windows.Visibility.Collapsed;

      if (this.CloseEvent != null && !alreadyCollapsed)
      {
        this.CloseEvent(this, new EventArgs());
      }
    }

    private void ClearDevices()
    {
      foreach (var device in Devices)
      {
        // Handlers are detached before each device is closed, so nothing the device raises
        // afterwards reaches this page.
        device.DeviceLoaded -= DeviceLoaded;
        device.ProfileChanged -= ProfileChanged;
        device.LogMessage -= LogMessage;
        device.Close();
      }

      Devices.Clear();
      Profiles.Clear();
    }

    #region UI handlers
    private void CameraProfilesCtrl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
      // Also called with null arguments from LayoutRoot_Loaded.
      UpdateButtons();
      UpdateDetails();
    }

    /// <summary>
    /// True while UpdateDetails or BitrateCtrl_LostFocus refill the editors. Every editor change
    /// handler returns early while it is set, so values set in code are not written back to the
    /// profiles.
    /// </summary>
    private bool updating;

    private void UpdateButtons()
    {
      // AddBtn_Click builds its device list from Profiles, so adding needs at least one row.
      // Remove needs every selected row to be a non-fixed profile.
      AddBtn.IsEnabled = Profiles.Any();
      RemoveBtn.IsEnabled = CameraProfilesCtrl.SelectedItems.Count > 0 && (from object e in CameraProfilesCtrl.SelectedItems select e as ProfileInfo).All(e => !e.IsFixedProfile);
      ApplyBtn.IsEnabled = Profiles.Any(e => e.Changed);
      UpdateBtn.IsEnabled = Profiles.Any(e => e.Changed);
    }

    /// <summary>
    /// The range is the overlap of all selected options. Example: (64, 4096) and (128, 8192) give
    /// 128..4096, so the presets 256 to 4096 are listed. The text is the shared value or a "more
    /// than one" or "nothing selected" message.
    /// </summary>
    private void UpdateBitrateDetails()
    {
      // Grab the min and max bitrate and current profile bitrate
      var bitrateRange = GetMinMaxInfo(from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).BitrateLimitOptions,
                              from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).BitrateLimit,
                              Int32.MinValue);
      MinBitRate = bitrateRange.Item1;
      MaxBitRate = bitrateRange.Item2;

      // Update the combobox with known bitrates
      BitrateCtrl.Items.Clear();

      // Only presets inside the shared range are offered; with no known options both bounds are
      // Int32.MinValue and no preset qualifies.
      foreach (var bitrate in new int[] { 256, 512, 1024, 2048, 4096, 8192 })
      {
        if (bitrate >= MinBitRate && bitrate <= MaxBitRate)
        {
          BitrateCtrl.Items.Add(bitrate);
        }
      }

      // Update the combobox with the current value
      BitrateCtrl.Text = bitrateRange.Item3.HasValue ? bitrateRange.Item3.ToString() : bitrateRange.Item4;
      // Disabled when the range is a single value, including when both bounds are the no-options
      // marker.
      BitrateCtrl.IsEnabled = bitrateRange.Item1 != bitrateRange.Item2;
    }

    private void UpdateDetails()
    {
      // Each editor is refilled in turn with `updating` set. The order matters: FpsCtrl reads the
      // frame rate and interval values set earlier in this method.
      updating = true;


      if (CameraProfilesCtrl.SelectedItems.Count == 0)
      {
        SettingsCtrl.Header = Strings.Nothing_selected;
      }
      else if (CameraProfilesCtrl.SelectedItems.Count == 1)
      {
        SettingsCtrl.Header = (CameraProfilesCtrl.SelectedItems[0] as ProfileInfo).ProfileName;
      }
      else
      {
        SettingsCtrl.Header = Strings.More_than_one_selected;
      }

      // ENCODER COMBO
      {
        // this combobox contains tuples of string <tokenname, tokendescription>
        //  or a combobox that contains a single non-valid token if nothing is selected

        var combo = GetComboInfo(from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).ConfigurationTokens,
                                 from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).ConfigurationToken);


        // The collection is bound before it is filled; as an ObservableCollection the combo picks
        // up each add. Item1 is the display text and Item2 the token that
        // EncConfCtrl_SelectionChanged writes back.
        var lst = new ObservableCollection<Tuple<string, string>>();

        EncConfCtrl.ItemsSource = lst;

        foreach (var token in combo.Item1)
        {
          var itemValues = new List<Tuple<string, string>>();
          foreach (ProfileInfo e in CameraProfilesCtrl.SelectedItems)
          {
            // Null is added for a profile that lacks the token. Distinct compares tuples by value,
            // so one entry remains only when all selected profiles agree.
            itemValues.Add(e.ConfigurationTokenAndNames.FirstOrDefault(ee => ee.Item1 == token));
          }
          itemValues = itemValues.Distinct().ToList();

          // Only one item with one token
          if (itemValues.Count == 1 && itemValues.First() != null && itemValues.First().Item1 != itemValues.First().Item2)
          {
            // Shows "token [name]", for example "enc1 [Main]", only when every selected profile
            // has the same name for the token and the name differs from it.
            lst.Add(new Tuple<string, string>(itemValues.First().Item1 + " [" + itemValues.First().Item2 + "]", token));
          }
          else
          {
            // The placeholder text from GetComboInfo also lands here, because no profile has it as
            // a token.
            lst.Add(new Tuple<string, string>(token, token));
          }

          // Select the item if there is an item selected
          if (combo.Item2 == token)
          {
            EncConfCtrl.SelectedItem = lst.Last();
          }
        }

        // Enabled only when there is a real choice, that is more than one entry.
        EncConfCtrl.IsEnabled = lst.Count() > 1;
      }

      // COMPRESSION COMBO
      // Note: There can never (should never) be a selected item that current device doesn't have in envoding options
      {
        var combo = GetComboInfo(from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).EncodingOptions,
                                 from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).Encoding);

        // The options are plain strings; the selection text is always among them because
        // GetComboInfo inserts it.
        CompressionCtrl.ItemsSource = combo.Item1;
        CompressionCtrl.SelectedItem = combo.Item2;

        CompressionCtrl.IsEnabled = combo.Item1.Count() > 1;
      }

      // RESOLUTION COMBO
      {
        var combo = GetComboInfo(from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).ResolutionOptions,
                                 from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).Resolution);

        ResolutionCtrl.ItemsSource = combo.Item1;
        ResolutionCtrl.SelectedItem = combo.Item2;

        ResolutionCtrl.IsEnabled = combo.Item1.Count() > 1;
      }


      // FRAME RATE LIMIT
      {
        var range = GetMinMaxInfo(from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).FrameRateLimitOptions,
                                from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).FrameRateLimit,
                                Int32.MinValue);
        FrameRateLimitCtrl.Minimum = range.Item1;
        FrameRateLimitCtrl.Maximum = range.Item2;
        // A null Value, meaning the profiles disagree or nothing is selected, makes the control
        // show the NullValue text.
        FrameRateLimitCtrl.Value = range.Item3;
        FrameRateLimitCtrl.NullValue = range.Item4;
        FrameRateLimitCtrl.IsEnabled = range.Item1 != range.Item2;
      }

      // ENCODING INTERVAL
      {
        var range = GetMinMaxInfo(from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).EncodingIntervalOptions,
                                from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).EncodingInterval,
                                Int32.MinValue);

        EncodingIntervalCtrl.Minimum = range.Item1;
        EncodingIntervalCtrl.Maximum = range.Item2;
        EncodingIntervalCtrl.Value = range.Item3;
        EncodingIntervalCtrl.NullValue = range.Item4;
        EncodingIntervalCtrl.IsEnabled = range.Item1 != range.Item2;

        // fps is the frame rate limit divided by the encoding interval, with an interval of 0
        // treated as no division. Example: 30 and 2 show "15 fps". The text is empty when either
        // value is unknown.
        FpsCtrl.Text = (FrameRateLimitCtrl.Value != null && EncodingIntervalCtrl.Value != null) ? (EncodingIntervalCtrl.Value == 0 ? FrameRateLimitCtrl.Value.Value : FrameRateLimitCtrl.Value.Value / EncodingIntervalCtrl.Value.Value) + " fps" : "";
      }

      // QUALITY
      {
        var range = GetMinMaxInfo(from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).QualityOptions,
                                from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).Quality,
                                Single.MinValue);

        // Maps the shared quality onto a 0 to 100 slider: range 0..10 with quality 7 gives 70.
        // When the profiles differ or the range is a single value it shows 50;
        // QualityCtrl_ValueChanged applies the inverse mapping.
        QualityCtrl.Value = range.Item3.HasValue && range.Item2 != range.Item1 ? (double)(((range.Item3.Value - range.Item1) * 100) / (range.Item2 - range.Item1)) : 50;
        QualityCtrl.IsEnabled = CameraProfilesCtrl.SelectedItems.Count > 0;
        QualityPanelCtrl.Visibility = range.Item2 != range.Item1 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
      }


      // BITRATE
      UpdateBitrateDetails();

      // GOV
      {
        var range = GetMinMaxInfo(from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).GovLengthOptions,
                                from object e in CameraProfilesCtrl.SelectedItems select (e as ProfileInfo).GovLength,
                                Int32.MinValue);

        GovLengthCtrl.Minimum = range.Item1;
        GovLengthCtrl.Maximum = range.Item2;
        GovLengthCtrl.Value = range.Item3;
        GovLengthCtrl.NullValue = range.Item4;
        // Unlike the other ranges, this one is enabled whenever either bound is known, even when
        // min equals max.
        GovLengthCtrl.IsEnabled = range.Item1 != Int32.MinValue || range.Item2 != Int32.MinValue;
      }

      // AUDIO CTRL
      var audioEnabledCount = CameraProfilesCtrl.SelectedItems.Count((e) => (e as ProfileInfo).IsAudioEnabled == true);
      // A three-state box: unchecked when no selected profile has audio, checked when all do,
      // indeterminate when mixed. It is enabled only if every selected profile can enable audio.
      if (audioEnabledCount == 0)
      {
        AudioCtrl.IsChecked = false;
      }
      else if (audioEnabledCount == CameraProfilesCtrl.SelectedItems.Count)
      {
        AudioCtrl.IsChecked = true;
      }
      else
      {
        AudioCtrl.IsChecked = null;
      }
      AudioCtrl.IsEnabled = CameraProfilesCtrl.SelectedItems.Count > 0 ? (from object e in CameraProfilesCtrl.SelectedItems select e as ProfileInfo).All(e => e.CanEnableAudio) : false;

      // PTZ CTRL
      var ptzEnabledCount = CameraProfilesCtrl.SelectedItems.Count((e) => (e as ProfileInfo).IsPtzEnabled == true);
      // Same three-state rule as audio, applied to PTZ.
      if (ptzEnabledCount == 0)
      {
        PtzCtrl.IsChecked = false;
      }
      else if (ptzEnabledCount == CameraProfilesCtrl.SelectedItems.Count)
      {
        PtzCtrl.IsChecked = true;
      }
      else
      {
        PtzCtrl.IsChecked = null;
      }
      PtzCtrl.IsEnabled = CameraProfilesCtrl.SelectedItems.Count > 0 ? (from object e in CameraProfilesCtrl.SelectedItems select e as ProfileInfo).All(e => e.CanEnablePtz) : false;

      UpdateButtons();

      updating = false;
    }

    /// <summary>
    /// The options are the intersection of every selected profile's list; the first list is first
    /// intersected with itself, which also removes its duplicates. Example: [H264, JPEG] and [H264]
    /// give [H264]. With nothing selected the result holds only the placeholder.
    /// </summary>
    private Tuple<IEnumerable<String>, String> GetComboInfo<T>(IEnumerable<IEnumerable<T>> goptions, IEnumerable<T> gselected)
    {
      // One of the items might be a "nothing selected" item, so remove it when we check the number of selected items

      String selectionText;
      var selected = gselected.Distinct();
      // A single distinct value that is null counts as nothing selected; two distinct values, even
      // if one is null, count as more than one.
      if (selected.Count() == 0 || (selected.Count() == 1 && selected.First() == null))
      {
        selectionText = Strings.Nothing_selected;
      }
      else if (selected.Count() == 1)
      {
        selectionText = selected.First().ToString();
      }
      else
      {
        selectionText = Strings.More_than_one_selected;
      }


      var options = goptions.FirstOrDefault();

      foreach (var op in goptions) { options = options.Intersect(op); }

      var allOptions = options == null ? new List<String>() : options.Select(e => e.ToString()).ToList();

      // The selection text is put first when it is not already an option, so the combo can always
      // select it.
      if (!allOptions.Contains(selectionText))
      {
        allOptions.Insert(0, selectionText);
      }

      return new Tuple<IEnumerable<String>, String>(allOptions, selectionText);
    }

    /// <summary>
    /// The bounds are the largest minimum and the smallest maximum over all selected profiles;
    /// Item3 is the shared value if all agree, otherwise null with a message in Item4.
    /// </summary>
    private Tuple<T, T, T?, String> GetMinMaxInfo<T>(IEnumerable<Tuple<T, T>> goptions, IEnumerable<T> gselected, T invalid) where T : struct
    {
      Tuple<T?, String> selectedInfo;
      var selected = gselected.Distinct();
      if (selected.Count() == 0)
      {
        selectedInfo = new Tuple<T?, string>(default(T?), Strings.Nothing_selected);
      }
      else if (selected.Count() == 1)
      {
        selectedInfo = new Tuple<T?, string>(selected.First(), null);
      }
      else
      {
        selectedInfo = new Tuple<T?, string>(default(T?), Strings.More_than_one_selected);
      }

      var min = (goptions != null && goptions.Any() ? goptions.Max(e => e.Item1) : invalid);
      var max = (goptions != null && goptions.Any() ? goptions.Min(e => e.Item2) : invalid);

      // Verify that MinValue actually is smaller than MaxValue
      var list = new List<T>();
      // T has no comparison constraint, so List.Min does the comparison. When the ranges don't
      // overlap, such as (0, 10) and (20, 30) giving min 20 and max 10, min is lowered to 10 and
      // the control has one fixed value.
      list.Add(min); list.Add(max);
      if (!list.Min().Equals(min))
      {
        min = max;
      }

      // Only show error text when both value and the options are invalid
      if (min.Equals(invalid) && max.Equals(invalid))
      {
        // When no options are known, any shared value is dropped and "nothing selected" is shown
        // instead.
        selectedInfo = new Tuple<T?, string>(default(T?), Strings.Nothing_selected);
      }

      return new Tuple<T, T, T?, String>(min,
                                         max,
                                         selectedInfo.Item1,
                                         selectedInfo.Item2);
    }

    private void EncConfCtrl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      if (updating)
      {
        return;
      }

      // Item2 is the token; the display text with the bracketed name is never written.
      var item = (EncConfCtrl.SelectedItem as Tuple<string, string>)?.Item2;

      foreach (var profileInfo in CameraProfilesCtrl.SelectedItems)
      {
        (profileInfo as ProfileInfo).ConfigurationToken = item;
      }
      // Unlike a resolution change, this one rebuilds every editor instead of only the buttons.
      UpdateDetails();
    }

    private void CompressionCtrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      if (updating)
      {
        return;
      }

      var item = CompressionCtrl.SelectedItem as string;

      foreach (var profileInfo in CameraProfilesCtrl.SelectedItems)
      {
        (profileInfo as ProfileInfo).Encoding = item;
      }

      UpdateDetails();
    }

    private void ResolutionCtrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      if (updating)
      {
        return;
      }

      var item = ResolutionCtrl.SelectedItem as string;

      foreach (var profileInfo in CameraProfilesCtrl.SelectedItems)
      {
        (profileInfo as ProfileInfo).Resolution = item;
      }
      UpdateButtons();
    }

    private void FrameRateLimitCtrl_ValueChanged(object sender, Telerik.Windows.Controls.RadRangeBaseValueChangedEventArgs e)
    {
      if (updating)
      {
        return;
      }

      var item = FrameRateLimitCtrl.Value;

      // The Int32.MinValue marker is never written to profiles; UpdateDetails then recomputes the
      // fps text.
      if (item != null && item != Int32.MinValue)
      {
        var value = Convert.ToInt32(item.Value);

        foreach (var profile in CameraProfilesCtrl.SelectedItems)
        {
          (profile as ProfileInfo).FrameRateLimit = value;
        }
      }
      UpdateDetails();
    }

    private void EncodingIntervalCtrl_ValueChanged(object sender, Telerik.Windows.Controls.RadRangeBaseValueChangedEventArgs e)
    {
      if (updating)
      {
        return;
      }

      var item = EncodingIntervalCtrl.Value;

      if (item != null && item != Int32.MinValue)
      {
        var value = Convert.ToInt32(item.Value);

        foreach (var profile in CameraProfilesCtrl.SelectedItems)
        {
          (profile as ProfileInfo).EncodingInterval = value;
        }
      }
      UpdateDetails();
    }

    private void QualityCtrl_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
      if (updating)
      {
        return;
      }

      var value = QualityCtrl.Value;

      foreach (var profile in CameraProfilesCtrl.SelectedItems)
      {
        var qualityRange = (profile as ProfileInfo).QualityOptions;

        (profile as ProfileInfo).Quality = (((qualityRange.Item2 - qualityRange.Item1) * (float)value) / 100) + qualityRange.Item1;
      }
      UpdateButtons();
    }

    private void BitrateCtrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      if (updating)
      {
        return;
      }

      // SelectedItem is an int only when a preset is picked; typed text reaches the profiles
      // through BitrateText instead.
      if (!(BitrateCtrl.SelectedItem is int))
      {
        return;
      }

      {
        var value = (int)BitrateCtrl.SelectedItem;

        // Presets were filtered to this range already; the check also covers a range that changed
        // after the list was built.
        if (value >= MinBitRate && value <= MaxBitRate)
        {
          foreach (var profile in CameraProfilesCtrl.SelectedItems)
          {
            (profile as ProfileInfo).BitrateLimit = value;
          }
        }
        UpdateButtons();
      }
    }

    private void UpdateBitrateFromText()
    {
      if (updating)
      {
        return;
      }

      int value;
      // Text that doesn't parse is ignored and the profiles keep their value.
      if (!Int32.TryParse(BitrateText, out value))
      {
        // ERROR text did not parse!
        return;
      }

      // Clamped into the shared range: with 128..4096, "10000" is stored as 4096 and "50" as 128.
      if (value < MinBitRate)
      {
        value = MinBitRate;
      }

      if (value > MaxBitRate)
      {
        value = MaxBitRate;
      }

      foreach (var profile in CameraProfilesCtrl.SelectedItems)
      {
        (profile as ProfileInfo).BitrateLimit = value;
      }
      UpdateButtons();
    }

    private void BitrateCtrl_LostFocus(object sender, System.Windows.RoutedEventArgs e)
    {
      // Refreshes the combo text to the stored, clamped value with `updating` set, so resetting
      // the text is not parsed and written again.
      updating = true;
      UpdateBitrateDetails();
      UpdateButtons();
      updating = false;
    }

    private void GovLengthCtrl_ValueChanged(object sender, Telerik.Windows.Controls.RadRangeBaseValueChangedEventArgs e)
    {
      if (updating)
      {
        return;
      }

      var item = GovLengthCtrl.Value;

      if (item != null && item != Int32.MinValue)
      {
        var value = Convert.ToInt32(item.Value);

        foreach (var profile in CameraProfilesCtrl.SelectedItems)
        {
          (profile as ProfileInfo).GovLength = value;
        }
      }
      UpdateButtons();
    }

    private void AudioCtrl_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      if (updating)
      {
        return;
      }

      foreach (ProfileInfo profile in CameraProfilesCtrl.SelectedItems)
      {
        // The box's clicked state replaces any mixed state on every selected profile.
        profile.IsAudioEnabled = AudioCtrl.IsChecked.Value;
      }
      UpdateButtons();
    }

    private void PtzCtrl_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      if (updating)
      {
        return;
      }

      foreach (ProfileInfo profile in CameraProfilesCtrl.SelectedItems)
      {
        profile.IsPtzEnabled = PtzCtrl.IsChecked.Value;
      }
      UpdateButtons();
    }

    private void ApplyBtn_Click(object sender, System.Windows.RoutedEventArgs ee)
    {
      // Only profiles flagged Changed are saved.
      foreach (var profile in Profiles.Where(e => e.Changed))
      {
        profile.SaveProfile();
      }

      UpdateButtons();
    }

    private void UpdateBtn_Click(object sender, System.Windows.RoutedEventArgs ee)
    {
      // Distinct makes each device with at least one changed profile reload once.
      foreach (var device in Profiles.Where(e => e.Changed).Select(e => e.DeviceInfo).Distinct())
      {
        device.Reload();
      }

      UpdateButtons();
    }

    private void CancelBtn_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      this.Close();
    }

    private void AddBtn_Click(object sender, System.Windows.RoutedEventArgs ee)
    {
      // The dialog lists each device that has a row in Profiles, preselected when any of its
      // profiles is selected in the grid.
      var createprofilewindow = new CreateProfiles();

      createprofilewindow.Items.Clear();

      var devices = new List<DeviceInfo>();
      foreach (var e in Profiles) { 
        devices.Add(e.DeviceInfo); 
      }
      devices = devices.Distinct().ToList();

      foreach (var item in devices)
      {
        createprofilewindow.Items.Add(new CreateProfiles.CreateProfileItem
        {
          Device = item.Device,
          Selected = CameraProfilesCtrl.SelectedItems.Intersect(item.Profiles).Any(),
        });
      }

      // Iterate throg the exiting profiles' names to get a default name
      var newprofilename = Strings.Onvif_Profile;
      var existingProfileNames = Profiles.Select(e => e.ProfileName).Distinct();

      // Picks the first free numbered name. Example: if "<base> 1" and "<base> 2" exist, "<base>
      // 3" is used; if 1 to 999 are all taken, the bare base text stays.
      for (int i = 1; i < 1000; i++)
      {
        bool nameFree = true;

        foreach (var item in existingProfileNames)
        {
          if (item == Strings.Onvif_Profile + " " + i.ToString())
          {
            nameFree = false;
            break;
          }
        }

        if (nameFree)
        {
          newprofilename = Strings.Onvif_Profile + " " + i.ToString();
          break;
        }
      }

      createprofilewindow.ProfileName = newprofilename;
      createprofilewindow.OkEvent += CreateProfilesCtrl_OkEvent;
      createprofilewindow.ShowDialog();
    }

    private void RemoveBtn_Click(object sender, System.Windows.RoutedEventArgs ee)
    {
      var confirmDialog = new ConfirmDialog
      {
        Text = Strings.Confirm_Delete_Profile
      };
      // The selection is read when the user confirms, not when the dialog opens; fixed profiles
      // are skipped.
      confirmDialog.OkEvent += delegate(object s, EventArgs e)
      {
        foreach (var profile in CameraProfilesCtrl.SelectedItems)
        {
          var pf = (profile as ProfileInfo);
          if (!pf.IsFixedProfile)
          {
            pf.RemoveProfile();
          }
        }
      };
      confirmDialog.ShowDialog();
    }

    void CreateProfilesCtrl_OkEvent(object sender, EventArgs ee)
    {
      var dialog = sender as CreateProfiles;
      // Each checked device gets one profile with the dialog's name.
      foreach (var device in dialog.Items.Where(e => e.Selected).Select(e => e.Device).Distinct())
      {
        device.CreateProfile(dialog.ProfileName);
      }

      // Clears the selection. If a device then reports the new profile through ProfileChanged
      // while none is loading, that profile becomes the only selected row.
      CameraProfilesCtrl.SelectedItem = null;
    }

    private void CameraProfilesCtrl_RowLoaded(object sender, RowLoadedEventArgs e)
    {
      // Set tooltips for encoder column as it's too long to be read
      // In comparison, other columns are narrower than actual contant thus
      //   the gridviewcell implementation decides to start cutting its content visibility
      //   automatically
      if (e.Row is GridViewRow)
      {
        foreach (var cell in (e.Row as GridViewRow).ChildrenOfType<GridViewCell>())
        {
          if (cell.Column != null && cell.Column.UniqueName == "ConfigurationTokenColumn")
          {
            var tb = (cell.Content as TextBlock);
            // Tag links the text back to its cell for Cell_SizeChanged. The handler is removed
            // before it is added so that loading the same row again doesn't subscribe twice, and
            // the direct call sets the initial tooltip.
            tb.Tag = cell;
            tb.SizeChanged -= Cell_SizeChanged;
            tb.SizeChanged += Cell_SizeChanged;
            Cell_SizeChanged(tb, null);
          }
        }
      }
    }
    #endregion

    void Cell_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
    {
      string toolTip = null;

      var cell = (sender as TextBlock).Tag as GridViewCell;
      // A tooltip is set only when the text is wider than its cell; otherwise null clears any
      // earlier one.
      if (cell.ActualWidth < (sender as TextBlock).ActualWidth)
      {
        toolTip = (cell.Content as TextBlock).Text;
      }

      ToolTipService.SetToolTip(cell, toolTip);
    }

    void LogCtrl_LayoutUpdated(object sender, EventArgs e)
    {
      if (!UpdateLogScrollBar)
      {
        return;
      }

      var scrollViewers = LogCtrl.ChildrenOfType<ScrollViewer>();
      // The flag is cleared only once a scroll viewer exists, so the scroll is retried on later
      // layout passes until the log's template has been built.
      if (scrollViewers.FirstOrDefault() != null)
      {
        UpdateLogScrollBar = false;
        scrollViewers.FirstOrDefault().ScrollToVerticalOffset(scrollViewers.FirstOrDefault().ScrollableHeight);
      }
    }

    void RadTabControl_SelectionChanged(object sender, RadSelectionChangedEventArgs e)
    {
      // Any tab change requests a scroll of the log to its end on the next layout pass.
      UpdateLogScrollBar = true;
    }
  }
}
