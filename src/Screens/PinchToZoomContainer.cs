/*
 * Wraps one view so that pinching zooms it and panning moves it while zoomed. The pinch handler
 * scales Content about its top-left corner and never lets the scale drop below 1. The pan handler
 * clamps movement to bounds derived from the scaled size. The offsets both handlers save when a
 * gesture completes are where the next pan starts.
 */
using System.Numerics;

namespace Jalvino.Screens
{
    public class PinchToZoomContainer : ContentView
    {


        /// <summary>
        /// Accumulated across pinches; startScale is Content.Scale when the current pinch began.
        /// </summary>
        double currentScale = 1;
        double startScale = 1;

        /// <summary>
        /// Translation saved when the last gesture completed, which is the base for the next pan.
        /// </summary>
        double xOffset = 0;
        double yOffset = 0;

        public PinchToZoomContainer()
        {
            var pinchGesture = new PinchGestureRecognizer();
            pinchGesture.PinchUpdated += OnPinchUpdated;
            GestureRecognizers.Add(pinchGesture);
            PanGestureRecognizer panGesture = new PanGestureRecognizer();
            panGesture.PanUpdated += onPanUpdate;
            GestureRecognizers.Add(panGesture);
        }

        void onPanUpdate(object? sender, PanUpdatedEventArgs e)
        {
            // An unzoomed view cannot be panned.
            if (Content.Scale == 1)
                return;

            switch (e.StatusType)
            {
                case GestureStatus.Running:

                    // TotalX is cumulative since the pan began, so it is added to the saved offset
                    // rather than to the current translation.
                    double newX = e.TotalX * Scale + xOffset;
                    double newY = e.TotalY * Scale + yOffset;

                    var contentWidth = Content.Width * Content.Scale;
                    var contentHeight = Content.Height * Content.Scale;

                    bool xIsOutsideBounds = contentWidth > Width;
                    bool yIsOutsideBounds = contentHeight > Height;

                    if (xIsOutsideBounds)
                    {
                        // With Width 400 and a scaled width of 800, newX is held between -600 and
                        // min(200, 400) = 200.
                        double lXoutSideBounds = ((contentWidth - Width / 2) * -1);
                        double rXoutSideBounds = Math.Min(Width / 2, contentWidth / 2);

                        if (newX < lXoutSideBounds)
                            newX = lXoutSideBounds;
                        if (newX > rXoutSideBounds)
                            newX = rXoutSideBounds;
                    }
                    else
                    {
                        // A view no wider than the container stays at horizontal position 0.
                        newX = 0;
                    }


                    if (yIsOutsideBounds)
                    {
                        double lYoutSideBounds = ((contentHeight - Height / 2) * -1);
                        double rYoutSideBounds = Math.Min(Height / 2, contentHeight / 2);

                        if (newY < lYoutSideBounds)
                            newY = lYoutSideBounds;
                        if (newY > rYoutSideBounds)
                            newY = rYoutSideBounds;
                    }
                    else
                    {
                        newY = 0;
                    }

                    Content.TranslationX = newX;
                    Content.TranslationY = newY;
                    break;

                case GestureStatus.Completed:

                    xOffset = Content.TranslationX;
                    yOffset = Content.TranslationY;
                    break;
            }
        }
        void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {


            if (e.Status == GestureStatus.Started)
            {
                // Store the current scale factor applied to the wrapped user interface element,
                // and zero the components for the center point of the translate transform.
                startScale = Content.Scale;
                // An anchor of 0,0 makes scaling grow right and down from the top-left corner.
                Content.AnchorX = 0;
                Content.AnchorY = 0;
            }
            if (e.Status == GestureStatus.Running)
            {

                // Calculate the scale factor to be applied.
                currentScale += ((e.Scale - 1) * startScale);
                // Starting from 1.5 with startScale 1 and e.Scale 1.1, this gives 1.6. Values
                // below 1 are raised to 1.
                currentScale = Math.Max(1, currentScale);

                // The value is never positive while currentScale is at least 1, so the clamp
                // resets translation to 0 during a pinch.
                Content.TranslationX = double.Clamp(-Content.Width * (currentScale - 1), 0, 1000);
                Content.TranslationY = double.Clamp(-Content.Height * (currentScale - 1), 0, 1000);

                // Apply scale factor.
                Content.Scale = currentScale;
            }
            if (e.Status == GestureStatus.Completed)
            {
                // Store the translation delta's of the wrapped user interface element.
                xOffset = Content.TranslationX;
                yOffset = Content.TranslationY;

            }
        }
    }

}
