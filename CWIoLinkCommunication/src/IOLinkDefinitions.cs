using CWGenericBase;

namespace CWIoLinkCommunication
{
    /// <summary>Gibt an, ob es sich bei den Daten um Ausgangsdaten (output) oder Eingangsdaten (input) handelt.</summary>
    public enum enumIOLinkDirection
    {
        /// <summary>Enumerationswert für Eingangsdaten</summary>
        input = 0,
        /// <summary>Enumerationswert für Ausgangsdaten</summary> 
        output
    };

    /// <summary>Gibt den Typ der Warnmeldung an. Es wird unterschieden in Fehler, Warnung oder Information</summary>
    public enum enumIoLinkType
    {
        /// <summary>unbekannt</summary>
        notset,
        /// <summary>Error</summary>
        error,
        /// <summary>Warning</summary>
        warning,
        /// <summary>Message</summary>
        message
    }

    /// <summary>Gibt den typ des geöffneten Ereigniscontainers an. Die Reihenfolge der aufgelisteten Enummwerte entspricht auch den zurückgelieferten Instanzen.</summary>
    public enum enumIoLinkInstance
    {
        /// <summary>unbekannt</summary>
        notset,
        unknown, 
        physicalLayer,
        dataLinkLayer,
        applicationLayer,
        application
    }

    /// <summary>Gibt den mode des geöffneten Ereigniscontainers an. Die Reihenfolge der aufgelisteten Enummwerte entspricht auch den zurückgelieferten Werten.</summary>
    public enum enumIoLinkMode
    {
        /// <summary>unbekannt</summary>
        notset,
        /// <summary>Einmalige Ereignismeldung (Singleshot)</summary>
        singleshot,
        /// <summary>Ereignis gekommen (appears)</summary>
        appears,
        /// <summary>Ereignis gegangen (disappears)</summary>
        disappears
    }
}
