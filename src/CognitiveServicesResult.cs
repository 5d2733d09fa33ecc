/*
 * Holds one image-analysis response as bindable properties, plus code and message for an error
 * reply. Each setter compares the new value with the stored one and returns early if they are
 * equal. Otherwise it stores the value and raises PropertyChanged with the property's name, so
 * bound views refresh once for each real change. Assigning an equal value again changes nothing
 * and raises no event. Reference-type fields compare with object.Equals, and the string fields use
 * ordinal comparison.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CognitiveDemo
{
    /// <summary>
    /// Analysis result.
    /// </summary>
    public class CognitiveServicesResult : INotifyPropertyChanged
    {
        private List<Category> categoriesValue;
        /// <summary>
        /// A collection that summarizes image features into a set of 86 categories.
        /// </summary>
        public List<Category> categories
        {
            get
            {
                return this.categoriesValue;
            }
            set
            {
                // List<T> does not override Equals, so this is a reference check. Assigning a new
                // list with the same items still raises the event, while adding to or removing
                // from the current list raises nothing.
                if (object.Equals(this.categoriesValue, value))
                {
                    return;
                }
                this.categoriesValue = value;
                this.OnPropertyChanged("categories");
            }
        }
        private Adult adultValue;
        /// <summary>
        /// Adult.
        /// </summary>
        public Adult adult
        {
            get
            {
                return this.adultValue;
            }
            set
            {
                // object.Equals returns true when both sides are null, so clearing an already null
                // value exits here. Otherwise the result depends on Adult's own Equals.
                if (object.Equals(this.adultValue, value))
                {
                    return;
                }
                this.adultValue = value;
                this.OnPropertyChanged("adult");
            }
        }
        private List<Tag> tagsValue;
        /// <summary>
        /// Tags.
        /// </summary>
        public List<Tag> tags
        {
            get
            {
                return this.tagsValue;
            }
            set
            {
                if (object.Equals(this.tagsValue, value))
                {
                    return;
                }
                this.tagsValue = value;
                this.OnPropertyChanged("tags");
            }
        }
        private Description descriptionValue;
        /// <summary>
        /// A collection that contains human-readable sentences describing the contents of the image.
        /// </summary>
        public Description description
        {
            get
            {
                return this.descriptionValue;
            }
            set
            {
                if (object.Equals(this.descriptionValue, value))
                {
                    return;
                }
                this.descriptionValue = value;
                this.OnPropertyChanged("description");
            }
        }
        private string requestIdValue;
        /// <summary>
        /// A GUID to refer to the request.
        /// </summary>
        public string requestId
        {
            get
            {
                return this.requestIdValue;
            }
            set
            {
                // Ordinal comparison means an id that differs only in letter case counts as a
                // change and raises the event.
                if (string.Equals(this.requestIdValue, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.requestIdValue = value;
                this.OnPropertyChanged("requestId");
            }
        }
        private Metadata metadataValue;
        /// <summary>
        /// Image metadata
        /// </summary>
        public Metadata metadata
        {
            get
            {
                return this.metadataValue;
            }
            set
            {
                if (object.Equals(this.metadataValue, value))
                {
                    return;
                }
                this.metadataValue = value;
                // The string passed must match the property name exactly, because bindings look
                // the property up by that name. A mismatch would leave bound views showing the old
                // value.
                this.OnPropertyChanged("metadata");
            }
        }
        private List<Face> facesValue;
        /// <summary>
        /// A collection that contains human faces found in the image.
        /// </summary>
        public List<Face> faces
        {
            get
            {
                return this.facesValue;
            }
            set
            {
                // A replacement list always passes this check unless it is the same instance, as
                // with categories.
                if (object.Equals(this.facesValue, value))
                {
                    return;
                }
                this.facesValue = value;
                this.OnPropertyChanged("faces");
            }
        }
        private Color colorValue;
        /// <summary>
        /// Color.
        /// </summary>
        public Color color
        {
            get
            {
                return this.colorValue;
            }
            set
            {
                if (object.Equals(this.colorValue, value))
                {
                    return;
                }
                this.colorValue = value;
                this.OnPropertyChanged("color");
            }
        }
        private ImageType imageTypeValue;
        /// <summary>
        /// Image type.
        /// </summary>
        public ImageType imageType
        {
            get
            {
                return this.imageTypeValue;
            }
            set
            {
                if (object.Equals(this.imageTypeValue, value))
                {
                    return;
                }
                this.imageTypeValue = value;
                this.OnPropertyChanged("imageType");
            }
        }
        private string codeValue;
        /// <summary>
        /// Error code
        /// </summary>
        public string code
        {
            get
            {
                return this.codeValue;
            }
            set
            {
                // The code and message setters are independent of the analysis fields. Setting
                // them clears nothing else, and the other properties keep whatever values they
                // already had.
                if (string.Equals(this.codeValue, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.codeValue = value;
                this.OnPropertyChanged("code");
            }
        }
        private string messageValue;
        /// <summary>
        /// Error message
        /// </summary>
        public string message
        {
            get
            {
                return this.messageValue;
            }
            set
            {
                if (string.Equals(this.messageValue, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.messageValue = value;
                this.OnPropertyChanged("message");
            }
        }
        /// <summary>
        /// The attribute targets the delegate field behind the event, so serializers that honor
        /// NonSerialized skip the list of subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Each setter calls this only after storing the new value, so handlers that read the
        /// property see the updated value. Being virtual, a subclass can override it.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed == null)
                return;

            // Event args are allocated only when at least one subscriber exists.
            changed(this, new PropertyChangedEventArgs (propertyName));
        }
    }
}
