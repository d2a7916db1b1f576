/*
 * Holds a face's gender, age, person name and position for XAML data binding, raising
 * PropertyChanged when a notifying setter stores a value. Left, Top, Width and Height feed the
 * computed UIRect. ForColor supplies a brush. ImagePath and FaceId are plain auto-properties that
 * never notify.
 */
using System;
using System.ComponentModel;
using Windows.Foundation;
using Windows.UI.Xaml.Media;

namespace HowOld.Helper
{
    public class Face : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private string _gender;
        private string _age;
        private string _personName;
        private int _height;

        private int _left;

        private int _top;

        private int _width;

        private SolidColorBrush _ForColor = new SolidColorBrush(Windows.UI.Color.FromArgb(200, 50, 50, 255));

        public string Gender
        {
            get
            {
                OnPropertyChanged<SolidColorBrush>("ForColor");
                return _gender;
            }
            set { _gender = value;
            // Setting Gender also notifies listeners of ForColor, before Gender itself, so views
            // bound to the brush re-read it even though the brush is unchanged here.
            OnPropertyChanged<SolidColorBrush>("ForColor");
            OnPropertyChanged<String>("Gender");
            }
        }

        public string Age
        {
            get { return _age; }
            set { _age = value;
            OnPropertyChanged<string>("Age");
            }
        }

        public Rect UIRect
        {
            // Built fresh on each read from the four position properties, so Left 10, Top 20,
            // Width 50 and Height 60 give a rectangle at (10,20) sized 50 by 60; no change event
            // names UIRect itself.
            get { return new Rect(Left, Top, Width, Height); }
        }

        public string ImagePath { get; set; }

        public string FaceId { get; set; }

        public string PersonName
        {
            get { return _personName; }
            set { _personName = value;
            OnPropertyChanged<string>("PersonName");
            }
        }

        public int Height
        {
            get { return _height; }
            set {
                _height = value;
            OnPropertyChanged<int>("Height");
            }
        }

        public int Left
        {
            get { return _left; }
            set {
                _left = value;
            OnPropertyChanged<int>("Left");
            }
        }

        public int Top
        {
            get { return _top; }
            set {
                _top = value;
            OnPropertyChanged<int>("Top");
            }
        }

        public int Width
        {
            get { return _width; }
            set {
                _width = value;
                OnPropertyChanged<int>("Width");
            }
        }

        public SolidColorBrush ForColor
        {
            get
            {
                return _ForColor;
            }
            set
            {
                _ForColor = value;
                OnPropertyChanged<SolidColorBrush>("ForColor");
            }
        }

        private void OnPropertyChanged<T>([System.Runtime.CompilerServices.CallerMemberName] string caller = null)
        {
            // Copying the delegate to a local keeps a handler removed between the null check and
            // the call from causing a null invocation; with no subscribers nothing is raised.
            PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if (eventHandler != null)
                eventHandler(this, new PropertyChangedEventArgs(caller));
        }
    }
}
