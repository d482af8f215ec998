/*
 * Gathers one feedback submission: account and device identifiers, contact details, a list of
 * question tags, a channel, a version number, a list of images and the message text. Each value
 * sits behind a plain get/set property.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class FeedbackModel
    {
        private string _accountId;
        private string _ua;
        private string _guid;
        private string _contact;
        private string _accountNumber;
        /// <summary>
        /// questionTags and images start null rather than empty. Calling Add on either before a
        /// list is assigned throws NullReferenceException.
        /// </summary>
        private List<string> _questionTags;
        /// <summary>
        /// _feedbackChannel is the only field here given an initial value, and that value comes
        /// from a call made each time an instance is constructed. Assigning feedbackChannel later
        /// replaces it, and assigning null clears it.
        /// </summary>
        private string _feedbackChannel = l.ej(1628096309);
        private string _versionNumber;
        /// <summary>
        /// The images getter returns the held list itself, so items a caller adds through it are
        /// seen by every later reader.
        /// </summary>
        private List<string> _images;
        private string _msg;
        public FeedbackModel()
        {
        }
        public string accountId
        {
            get
            {
                return this._accountId;
            }
            set
            {
                this._accountId = value;
            }
        }
        public string ua
        {
            get
            {
                return this._ua;
            }
            set
            {
                this._ua = value;
            }
        }
        public string guid
        {
            get
            {
                return this._guid;
            }
            set
            {
                this._guid = value;
            }
        }
        public string contact
        {
            get
            {
                return this._contact;
            }
            set
            {
                this._contact = value;
            }
        }
        public string accountNumber
        {
            get
            {
                return this._accountNumber;
            }
            set
            {
                this._accountNumber = value;
            }
        }
        public List<string> questionTags
        {
            get
            {
                return this._questionTags;
            }
            set
            {
                this._questionTags = value;
            }
        }
        public string feedbackChannel
        {
            get
            {
                return this._feedbackChannel;
            }
            set
            {
                this._feedbackChannel = value;
            }
        }
        public string versionNumber
        {
            get
            {
                return this._versionNumber;
            }
            set
            {
                this._versionNumber = value;
            }
        }
        public List<string> images
        {
            get
            {
                return this._images;
            }
            set
            {
                this._images = value;
            }
        }
        public string msg
        {
            get
            {
                return this._msg;
            }
            set
            {
                this._msg = value;
            }
        }
    }
}
