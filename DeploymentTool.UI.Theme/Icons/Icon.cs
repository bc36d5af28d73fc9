using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZensaLix.DeploymentTool.UI.Theme.Icons
{
    /// <summary>
    /// A glyph whose shape and colour follow State. Each icon lists its states with AddState; a
    /// state it does not list (such as "") shows its Normal look.
    /// </summary>
    public class Icon : Control
    {
        private readonly Dictionary<string, Tuple<Geometry, Brush>> looks = new Dictionary<string, Tuple<Geometry, Brush>>();

        static Icon()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Icon), new FrameworkPropertyMetadata(typeof(Icon)));
        }

        public static readonly DependencyProperty StateProperty =
            DependencyProperty.Register("State", typeof(string), typeof(Icon), new PropertyMetadata(IconStates.Normal, (d, e) => ((Icon)d).ShowState()));
        public string State
        {
            get
            {
                return (string)GetValue(StateProperty);
            }
            set
            {
                SetValue(StateProperty, value);
            }
        }

        private static readonly DependencyPropertyKey DataPropertyKey =
            DependencyProperty.RegisterReadOnly("Data", typeof(Geometry), typeof(Icon), new PropertyMetadata(null));
        public static readonly DependencyProperty DataProperty = DataPropertyKey.DependencyProperty;
        /// <summary>
        /// The shape of the current state, drawn by the template in Foreground.
        /// </summary>
        public Geometry Data
        {
            get
            {
                return (Geometry)GetValue(DataProperty);
            }
        }

        /// <summary>
        /// Adds the look of a state: a path in a 16x16 box (even-odd filled, so inner shapes are
        /// cut out) and its colour.
        /// </summary>
        protected void AddState(string state, string pathData, Brush brush)
        {
            looks[state] = Tuple.Create(Geometry.Parse(pathData), brush);
            ShowState();
        }

        private void ShowState()
        {
            Tuple<Geometry, Brush> look;
            if (!looks.TryGetValue(State ?? IconStates.Normal, out look) && !looks.TryGetValue(IconStates.Normal, out look))
            {
                return;
            }
            SetValue(DataPropertyKey, look.Item1);
            Foreground = look.Item2;
        }
    }
}
