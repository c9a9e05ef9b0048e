/*
 * Runs a whole session, stage by stage, through an IDataTransfer driver. Each table's driver call
 * runs on a worker task, and progress is shown in a RichTextBox. Xfer brackets the stages with the
 * driver's Start and Finish and sums the rows that each table reports.
 */
namespace Xfer
{
    using Common;

    using Db_Import;

    using DbAccess;

    using DTOs;

    using ObneBex;

    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public class Transfer
    {
        public enum transfer_type
        {
            import,
            copy,
            export
        }

        public async Task<int?> Xfer(transfer_type typ, IDataTransfer idt, int sessionId, TransferOptions options, RichTextBox rtb_status)
            {

            // A missing stage count becomes 0, so the loop is skipped; a missing active stage
            // starts at 1. With 3 stages and active stage 2, stages 2 and 3 run.
            var maxstages = idt.GetMaxStages(sessionId) ?? 0;
            var currentStage = idt.GetActiveStage(sessionId) ?? 1;

            var xx = idt.Start(sessionId, options);
            if (!xx.Item1)
            {
                // A refused start reports 0 rows without touching any table.
                return 0;
            }

            int rows_done = 0;

            while (currentStage <= maxstages)
            {
                // Tables are read fresh for each stage, after the earlier stages have run.
                var tables = idt.ReadTablesToDo(sessionId, currentStage);
                foreach (var tbl in tables)
                {
                    var y = await XferTable(typ, idt, sessionId, tbl, options, rtb_status, currentStage);
                    // XferTable returns null only for a null table entry; that aborts the whole
                    // run and skips Finish.
                    if (y == null)
                    {
                        return null;
                    }

                    rows_done += y.Value;
                }

                currentStage++;
            }

            var x = idt.Finish(sessionId, options);

            // The rows done are returned only when Finish succeeds; otherwise the result is 0.
            return x.Item1 ? rows_done : 0;

        }

        /// <summary>
        /// Performs one table operation and returns only the row count from the driver's tuple. The
        /// messages are dropped, so the driver base's error cases show up here as 0 rows.
        /// </summary>
        public async Task<int?> XferTable(transfer_type typ, IDataTransfer idt, int sessionId,
         Common.IdName tbl, TransferOptions options, 
         RichTextBox rtb = null, int? stage = null)
        {
            if (tbl == null)
            {
                if (rtb != null)
                {
                    rtb.Text = $"No tablename to transfer";
                }

                return null;
            }

            if (rtb != null)
            {
                var msg = stage == null ? "Starting " + tbl.Name + " transfer." : $"Transferring.Stage: {stage} -- {tbl.Name} Starting.";
                rtb.Text = msg;
            }


            int x = 0;

            // Driver calls run on the thread pool through Task.Run. Status text is set only before
            // and after the call, from the awaiting context, so when this is called from the UI
            // thread the RichTextBox is updated there.
            switch (typ)
            {
                case transfer_type.import:
                    x = (await
                            Task.Run(() =>
                                   idt.ImportTable(
                                       sessionId,
                                       tbl.Id,
                                       tbl.Name,
                                       false,
                                       options)
                                )
                        ).Item1;
                    break;

                case transfer_type.copy:
                    x = (await Task.Run(() => idt.CopyTable(sessionId, tbl.Id, tbl.Name, options)
                        )
                    ).Item1;
                    break;

                case transfer_type.export:
                    x = (await Task.Run(() =>
                           idt.ExportTable(sessionId, tbl.Id, tbl.Name, false, options)
                        )
                   ).Item1;
                    break;
            }
            

            if (rtb != null)
            {
                var msg = stage == null ? $"Finished {tbl.Name}. Wrote {x} rows." : $"Transferring.Stage: {stage} -- {tbl.Name} Finished. Wrote {x} rows.";
                rtb.Text = msg;
            }


            return x;

        }

    }
}
