/*
 * Describes a dwelling in a World, with its name, description, image name, hand-size limit and a
 * defence bonus. Each property only reads or writes its own storage, and the numbers stay at 0
 * until assigned.
 */
using System;

using PrideRel.Core;



using PrideRel.Core.Interfaces;

namespace PrideRel.Core
{
    public class Domicile : Entity, IWorldContained
    {
        private string _name;
        private string _description;
        private string _imageName;
        private int _maxHandSize;
        /// <summary>
        /// Backs DefenceBonus; the field and property names differ, but they hold one value.
        /// </summary>
        private int _defence;
        
        #region Getters and setters
        virtual public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        virtual public String Description
        {
            get { return _description; }
            set { _description = value; }
        }

        virtual public String ImageName
        {
            get { return _imageName; }
            set { _imageName = value; }
        }

        virtual public int MaxHandSize
        {
            get { return _maxHandSize; }
            set { _maxHandSize = value; }
        }

        virtual public int DefenceBonus
        {
            get { return _defence; }
            set { _defence = value; }
        }
        #endregion

        /// <summary>
        /// An auto-property, unlike the other members, which use explicit fields.
        /// </summary>
        virtual public World World
        {
            get;
            set;
        }
    }
}
