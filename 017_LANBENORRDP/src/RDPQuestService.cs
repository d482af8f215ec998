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
                if (type == RDPQuestFuncNameEnum.heartbeat)
                {
                    ServiceQuery<Core.ProtocolStruct.PKEmptyInput, Core.ProtocolStruct.PKBaseOutPut>(new Core.ProtocolStruct.PKEmptyInput(),
                        Core.CSConst.CSLocalRouteConst.ServantName.LocalHostServant, Core.CSConst.CSLocalRouteConst.FuncName.heartbeat,
                        timeOut, requestid);
                }
                #endregion
            });
        }
    }
}
