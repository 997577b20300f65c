using System;
using System.Transactions;

namespace SelsaRo.U8.Framework.DBConnection
{
    /// <summary>A transaction scope of the business layer: the connections opened in it take part; Complete commits at Dispose.</summary>
    public interface IU8TransactionScope : IDisposable
    {
        void Complete();
    }

    /// <summary>Creates the transaction scopes the business facades run their saves in.</summary>
    public sealed class TransactionCreator
    {
        private TransactionCreator() { }

        private sealed class U8TransactionScope : IU8TransactionScope
        {
            private readonly TransactionScope __scope;

            public U8TransactionScope(TransactionScopeOption option)
            {
                __scope = new TransactionScope(option);
            }

            public void Complete() { __scope.Complete(); }

            public void Dispose() { __scope.Dispose(); }
        }

        /// <summary>A new transaction of its own, whatever transaction the caller runs in.</summary>
        public static IU8TransactionScope CreateReuiresNewTransactionScope()
        {
            return new U8TransactionScope(TransactionScopeOption.RequiresNew);
        }

        /// <summary>No transaction: the work in it is not part of the caller's transaction.</summary>
        public static IU8TransactionScope CreateSuppressTransactionScope()
        {
            return new U8TransactionScope(TransactionScopeOption.Suppress);
        }
    }
}
