/*
 * Declares the QCConfigurator class in QC.Configurator; it has no members or behaviour.
 */
using System.Xml.Schema;
using UnityEngine;

namespace QC.Configurator
{
    public class QCConfigurator
    {
    }
}
