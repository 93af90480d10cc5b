using System;
using System.Collections.Generic;
using SelneRia.POS.Core.Shared.Contracts.Models;
using SelneRia.POS.Core.Shared.Enumerations;
using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;

namespace SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData
{
    /// <summary>
    /// The data a receipt is filled with: named parameters (Store, Transaction, Entry …) that the
    /// template's fields refer to. A subclass adds them in OnBuildParameter.
    /// </summary>
    public abstract class ReceiptDataBase
    {
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly ReceiptVariables _internalVariables = new ReceiptVariables();
        private PrintSession _session;

        public TransactionType TransactionType { get; set; }

        /// <summary>The IConfiguration registered with the print session; null when none is.</summary>
        protected IConfiguration Configuration
        {
            get { return _session == null ? null : _session.ServiceProvider.GetService(typeof(IConfiguration)) as IConfiguration; }
        }

        /// <summary>
        /// The variables of the receipt: the template's SET values by name. A name not set gives
        /// null.
        /// </summary>
        protected ReceiptVariables InternalVariables
        {
            get { return _internalVariables; }
        }

        /// <summary>Adds a parameter under its own name; one of the same name is replaced.</summary>
        protected void AddParameter(IParameter parameter)
        {
            if (parameter == null)
                throw new ArgumentNullException("parameter");
            AddParameter(parameter.ParameterName, parameter);
        }

        /// <summary>
        /// Adds a value (a parameter, a list of them, or any object whose properties the template
        /// reads) under a name, which may contain dots ("Report.Tax"). One of the same name is
        /// replaced.
        /// </summary>
        protected void AddParameter(string name, object value)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("A parameter needs a name.", "name");
            _parameters[name] = value;
        }

        /// <summary>
        /// Adds the parameters every receipt has: the configuration (when one is registered) and
        /// the transaction type (printing as e.g. "transactionSales").
        /// </summary>
        protected virtual void OnBuildParameter()
        {
            IConfiguration configuration = Configuration;
            if (configuration != null)
                AddParameter("Configuration", configuration);
            AddParameter("TransactionType", "transaction" + TransactionType);
        }

        /// <summary>
        /// Builds the parameters for one print session from scratch, with the template's
        /// variables, and hands them over.
        /// </summary>
        internal IDictionary<string, object> BuildParameters(PrintSession session, IDictionary<string, object> variables)
        {
            _session = session;
            _internalVariables.Load(variables);
            _parameters.Clear();
            OnBuildParameter();
            return new Dictionary<string, object>(_parameters, StringComparer.OrdinalIgnoreCase);
        }
    }
}
