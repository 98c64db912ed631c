/*
 * Makes rectangle1 chase the mouse. On each rendered frame, the cursor's offset from the
 * rectangle's centre acts as a spring force, damping resists the velocity, and the stopwatch time
 * step moves the shared translation transform.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics;
namespace ForceDemo {
  public partial class Window1:Window {
    Vector velocity = new Vector(0,0);
    TranslateTransform translation = 
      new TranslateTransform();
    Stopwatch stopwatch = new Stopwatch();
    TimeSpan prevTime = TimeSpan.Zero;
    public Window1() {
      InitializeComponent();
    }
    void Window_Loaded(
        object sender,RoutedEventArgs e) {
    }
    protected override void OnInitialized(EventArgs e) {
      base.OnInitialized(e);
      CompositionTarget.Rendering += 
        CompositionTarget_Rendering;
      // Rendering only changes translation's X and Y, so the rectangle must use this transform.
      rectangle1.RenderTransform = translation;
      stopwatch.Start();
    }
    void CompositionTarget_Rendering(object sender, EventArgs e) 
    {
      var now = stopwatch.Elapsed;
      // convert to seconds
      double dt = (now - prevTime).TotalSeconds;
      prevTime = now;
      Point p1 = 
        Mouse.GetPosition(rectangle1);
      // Mouse.GetPosition is relative to the rectangle's top-left corner, so shifting by half its
      // size measures from its centre.
      p1.Offset(-rectangle1.ActualWidth/2, 
        -rectangle1.ActualHeight/2);
      var force = new Vector(p1.X, p1.Y);
      const double damping = 5.0;
      // For example, with the cursor 10 units right and the rectangle at rest, acc.X = 2000.
      Vector acc = force * 200 - damping * velocity;
      velocity += acc * dt;
      translation.X += velocity.X * dt;
      translation.Y += velocity.Y * dt;
    }
  }
  public partial class App:Application {
  }
}
