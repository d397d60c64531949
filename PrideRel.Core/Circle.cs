/*
 * Models a circle of characters: its name, description, owning character, image, headquarters
 * area, capacity, creation time, buzz, level and member list. The constructor starts Members as an
 * empty list, so a new circle can take members at once, though the setter can still replace it
 * with null. The circle keeps no world of its own; World is read through the owner, so Owner must
 * be set before World is used.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using PrideRel.Core;

using PrideRel.Core.Interfaces;



namespace PrideRel.Core
{
    public class Circle : Entity, INoCascade, IWorldContained
    {
        public Circle()
        {
            Members = new List<Character>();
        }

        /// <summary>
        /// Regex character class that matches any single '&lt;', '&gt;', '.' or '|'; nothing in
        /// this class applies it to Name.
        /// </summary>
        public const string CIRCLE_NAME_REG_EX = @"[<>.|]";


        private string _name;
        private string _description;
        private Character _owner;
        private System.String _image;
        private Area _headquarters;
        private int _capacity;
        private DateTime _dateTimeCreated;
        private int _buzz;
        private int _level;

        /// <summary>
        /// Starts as the list made in the constructor; no capacity check here stops it from growing
        /// past Capacity.
        /// </summary>
        private IList<Character> _members;

        #region Getters and setters

        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public virtual String Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// The character in charge of a circle.
        /// </summary>
        public virtual Character Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        public virtual String Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public virtual Area Headquarters
        {
            get { return _headquarters; }
            set { _headquarters = value; }
        }

        public virtual int Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }

        public virtual DateTime DateTimeCreated
        {
            get { return _dateTimeCreated; }
            set { _dateTimeCreated = value; }
        }

        public virtual int Buzz
        {
            get { return _buzz; }
            set { _buzz = value; }
        }

        public virtual int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public virtual IList<Character> Members
        {
            get { return _members; }
            set { _members = value; }
        }
        #endregion

        #region Associations
        /// <summary>
        /// Read-only and derived, unlike Deck and Domicile, which store their World directly.
        /// </summary>
        public virtual World World
        {
            get
            {
                // With a null Owner this throws NullReferenceException instead of returning null.
                return Owner.World;
            }
        }
        #endregion
    }
}
