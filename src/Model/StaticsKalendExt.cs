namespace dorbenor.kalendext.Model
{
    using System;
    using System.CodeDom.Compiler;
    using Soneta.Business;

    #region Statics

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Soneta.CodeGenerators", "4")]
    public static class StaticsKalendExtModule
    {
        public static dorbenor.kalendext.Model.KalendExtModule GetKalendExt(this Soneta.Business.Session session)
        {
            return dorbenor.kalendext.Model.KalendExtModule.GetInstance(session);
        }

        #region _wrapers

        public static TResult Record<TResult>(this IRecordInvoker<StrefaPracyExt, TResult> row, Action<KalendExtModule.StrefaPracyExtRecord> action)
        {
            return row.InvokeAction(action, delegate (Record rec, Delegate act)
            {
                ((Action<KalendExtModule.StrefaPracyExtRecord>)act)((KalendExtModule.StrefaPracyExtRecord)rec);
            });
        }

        public static TResult Record<TResult>(this IRecordInvoker<KalendarzExt, TResult> row, Action<KalendExtModule.KalendarzExtRecord> action)
        {
            return row.InvokeAction(action, delegate (Record rec, Delegate act)
            {
                ((Action<KalendExtModule.KalendarzExtRecord>)act)((KalendExtModule.KalendarzExtRecord)rec);
            });
        }

        public static TResult Record<TResult>(this IRecordInvoker<DefNieobecnoscExt, TResult> row, Action<KalendExtModule.DefNieobecnoscExtRecord> action)
        {
            return row.InvokeAction(action, delegate (Record rec, Delegate act)
            {
                ((Action<KalendExtModule.DefNieobecnoscExtRecord>)act)((KalendExtModule.DefNieobecnoscExtRecord)rec);
            });
        }

        public static TResult Record<TResult>(this IRecordInvoker<DzienPracyExt, TResult> row, Action<KalendExtModule.DzienPracyExtRecord> action)
        {
            return row.InvokeAction(action, delegate (Record rec, Delegate act)
            {
                ((Action<KalendExtModule.DzienPracyExtRecord>)act)((KalendExtModule.DzienPracyExtRecord)rec);
            });
        }

        public static TResult Record<TResult>(this IRecordInvoker<NieobecnoscExt, TResult> row, Action<KalendExtModule.NieobecnoscExtRecord> action)
        {
            return row.InvokeAction(action, delegate (Record rec, Delegate act)
            {
                ((Action<KalendExtModule.NieobecnoscExtRecord>)act)((KalendExtModule.NieobecnoscExtRecord)rec);
            });
        }
        #endregion _wrapers
    }
    #endregion Statics
}
