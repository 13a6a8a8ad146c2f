namespace NormeZo
{
    /// <summary>
    /// Action on QuavitecData is a plain int; these values are what it is compared against.
    /// </summary>
    public enum ActionType
    {
        actionNone = 0,
        actionNew = 1,
        actionEdit = 2,
        actionDelete = 3,
        actionCopy = 4,
        // the programs' names for the same numbers
        New = actionNew,
        NEW = actionNew,
        Edit = actionEdit,
        CHG = actionEdit,
        Open = actionEdit,
        Delete = actionDelete,
        DEL = actionDelete,
        EDI = actionDelete,
        Copy = actionCopy,
        ORD = actionCopy
    }

    /// <summary>
    /// The numbers are what appear in the "Result" element, so renumbering breaks existing files.
    /// </summary>
    public enum ResultType
    {
        resultNone = 0,
        resultOk = 1,
        resultCancel = 2,
        resultError = 3,
        // the programs' names for the same numbers
        None = resultNone,
        Init = resultNone,
        Canceled = resultNone,
        Ok = resultOk,
        OK = resultOk,
        Complete = resultOk,
        Cancelled = resultCancel,
        Aborted = resultCancel,
        NOK = resultCancel,
        Syserror = resultError,
        Failed = resultError
    }

    public enum StateType
    {
        stateNone = 0,
        stateCompleted = 1,
        stateRunning = 2,
        stateCanceled = 3,
        None = stateNone,
        Completed = stateCompleted,
        Running = stateRunning,
        Canceled = stateCanceled
    }

    public enum TuerTyp
    {
        Nix,
        HT,
        STL,
        STR,
        HTI,
        HTA,
        ST
    }

    ///<summary>
    ///DrehRichtTyp ==> Typ für die Drehrichtung
    ///</summary>
    public enum DrehRichtTyp
    {
        KeineDrehung,
        DrehRechts,
        DrehLinks,
        DrehOben,
        DrehUnten,
        Rechts = DrehRechts,
        Links = DrehLinks
    }

    public enum OpenType
    {
        None,
        A,
        E,
        F
    }
}
