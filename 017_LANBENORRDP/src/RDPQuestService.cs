/*
 * Fires quest requests to the local host servant without waiting: DoQuest queues the call on a
 * pool task and discards the response, so a caller sees no errors or timeouts beyond what
 * RDPQuestBaseService logs.
 */
using System.Threading.Tasks;

namespace LANBENOR.RDP
{
    public class RDPQuestService : RDPQuestBaseService
    {
        public RDPQuestService()
        { 

        }
        public void DoQuest(RDPQuestFuncNameEnum type, int timeOut = 5000, int requestid = 0)
        {
            Task.Factory.StartNew(() =>
            {
                #region heartbeat
                // Heartbeat takes its function name from the FuncName constant; every other enum
                // value is sent under its own name via ToString.
                if (type == RDPQuestFuncNameEnum.heartbeat)
                {
                    ServiceQuery<Core.ProtocolStruct.PKEmptyInput, Core.ProtocolStruct.PKBaseOutPut>(new Core.ProtocolStruct.PKEmptyInput(),
                        Core.CSConst.CSLocalRouteConst.ServantName.LocalHostServant, Core.CSConst.CSLocalRouteConst.FuncName.heartbeat,
                        timeOut, requestid);
                }
                #endregion
                else
                {
                    // 其余请求同样只带空包体，所需数据由 RDPQuestSend 从 RDPInfo 放进上下文；方法名即请求名
                    ServiceQuery<Core.ProtocolStruct.PKEmptyInput, Core.ProtocolStruct.PKBaseOutPut>(new Core.ProtocolStruct.PKEmptyInput(),
                        Core.CSConst.CSLocalRouteConst.ServantName.LocalHostServant, type.ToString(), timeOut, requestid);
                }
            });
        }
    }
}
