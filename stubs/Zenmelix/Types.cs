// Replacement for the missing Bit* GUI library classes (not the library itself): points, sizes and event arguments.
using System;
using UnityEngine;

namespace Zenmelix.Unity.Gui
{
    public struct Point
    {
        public float X, Y;
        public Point(float x, float y) { X = x; Y = y; }
    }

    public struct Size
    {
        public float Width, Height;
        public Size(float width, float height) { Width = width; Height = height; }
    }

    public class MouseEventArgs : EventArgs
    {
        public readonly short Button;
        public readonly Vector2 Position;
        public MouseEventArgs(short button, Vector2 position) { Button = button; Position = position; }
    }

    public class MouseMoveEventArgs : EventArgs
    {
        public readonly Vector2 Position;
        public MouseMoveEventArgs(Vector2 position) { Position = position; }
    }

    public class ValueChangedEventArgs : EventArgs
    {
        public readonly float Value;
        public ValueChangedEventArgs(float value) { Value = value; }
    }

    public class BeforeTooltipEventArgs : EventArgs { }
    public class FocusEventArgs : EventArgs { }
    public class InvalidatedEventArgs : EventArgs { }
    public class KeyPressedEventArgs : EventArgs { }
    public class MouseDragEventArgs : EventArgs { }
    public class SelectionChangedEventArgs<T> : EventArgs { }
}
