/*
 * Declares an empty discussion controller whose protected constructor lets only derived classes
 * create instances.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

using MelmeVex;
using IxlaRen;
using CymeRo;
using ValtaTix;

namespace SolvoMex
{
    public class DiscussionController
    {
        protected DiscussionController() : base()
        {

        }
    }
}
