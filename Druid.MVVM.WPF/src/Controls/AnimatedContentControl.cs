/*
 * AnimatedContentControl fades each new non-null content from transparent to opaque, over 250 ms
 * or 500 ms for DoubleFadeIn, unless AnimationType is None. FooterMessageControl binds its content
 * to the text of its data context's current message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;

namespace Druid.MVVM.WPF.Controls
{
    public enum AnimationTypeEnum
    {
        None,
        FadeIn,
        /// <summary>A fade in that takes twice as long as FadeIn.</summary>
        DoubleFadeIn
    }

    /// <summary>A content control that fades new content in as it is set.</summary>
    public class AnimatedContentControl : ContentControl
    {
        /// <summary>
        /// Defaults to FadeIn, so a control with no AnimationType set still fades.
        /// </summary>
        public static readonly DependencyProperty AnimationTypeProperty =
            DependencyProperty.Register(nameof(AnimationType), typeof(AnimationTypeEnum), typeof(AnimatedContentControl),
                new PropertyMetadata(AnimationTypeEnum.FadeIn));

        private static readonly TimeSpan FadeDuration = TimeSpan.FromMilliseconds(250);

        public AnimationTypeEnum AnimationType
        {
            get => (AnimationTypeEnum)GetValue(AnimationTypeProperty);
            set => SetValue(AnimationTypeProperty, value);
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            if (newContent == null || AnimationType == AnimationTypeEnum.None)
            {
                return;
            }
            // Example: DoubleFadeIn gives 250 ms × 2 = 500 ms; FadeIn uses 250 ms.
            var duration = AnimationType == AnimationTypeEnum.DoubleFadeIn ? TimeSpan.FromTicks(FadeDuration.Ticks * 2) : FadeDuration;
            // A new Opacity animation replaces one still running, so rapid content changes restart
            // the fade from 0.
            BeginAnimation(OpacityProperty, new DoubleAnimation(0, 1, new Duration(duration)));
        }
    }

    /// <summary>Shows the current message of the FooterMessagesViewModel it is bound to.</summary>
    public class FooterMessageControl : ContentControl
    {
        public FooterMessageControl()
        {
            // The path is read from the DataContext, so the content is empty while CurrentMessage
            // or its Message is null.
            SetBinding(ContentProperty, new Binding("CurrentMessage.Message"));
        }
    }
}
