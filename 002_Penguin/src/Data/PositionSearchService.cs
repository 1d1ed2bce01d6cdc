/*
 * Holds the results and the search condition of a position lookup as plain get/set properties:
 * paging result, position list, condition, list count and losscutOTCFlg value. It overrides
 * neither ToJson nor ParseJson, so its ToJson returns an empty string and ParseJson leaves every
 * field unchanged.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Penguin.Data
{
    public class PositionSearchService : PDBase
    {
        /// <summary>
        /// ロスカットフラグ
        /// </summary>
        protected int losscutOTCFlg;

        /// <summary>
        /// ポジション照会リスト件数
        /// </summary>
        protected int positiontSearchDtosCnt;

        /// <summary>
        /// ポジション照会条件
        /// </summary>
        protected PositionSearchCondition positionSearchConditionDto;

        /// <summary>
        /// ポジション照会リスト
        /// </summary>
        protected List<PositionSearch> positiontSearchDtos;

        /// <summary>
        /// ページング情報取得結果
        /// </summary>
        protected PagingResult pagingResultDto;
        public PagingResult PagingResultDto
        {
            get
            {
                return pagingResultDto;
            }
            set
            {
                pagingResultDto = value;
            }
        }

        /// <summary>
        /// ポジション照会リスト
        /// </summary>
        public List<PositionSearch> PositiontSearchDtos
        {
            get
            {
                return positiontSearchDtos;
            }
            set
            {
                positiontSearchDtos = value;
            }
        }

        /// <summary>
        /// Returns a copy of the struct, so reading HasValue on the result normalises only that
        /// copy, and assigning a field through this property does not compile; set a whole modified
        /// struct instead.
        /// </summary>
        public PositionSearchCondition PositionSearchConditionDto
        {
            get
            {
                return positionSearchConditionDto;
            }
            set
            {
                positionSearchConditionDto = value;
            }
        }

        /// <summary>
        /// Independent of PositiontSearchDtos; nothing here keeps the count equal to the list
        /// length.
        /// </summary>
        public int PositiontSearchDtosCnt
        {
            get
            {
                return positiontSearchDtosCnt;
            }
            set
            {
                positiontSearchDtosCnt = value;
            }
        }

        /// <summary>
        /// An int that defaults to 0 until set.
        /// </summary>
        public int LosscutOTCFlg
        {
            get
            {
                return losscutOTCFlg;
            }
            set
            {
                losscutOTCFlg = value;
            }
        }

    }
}
