/*
 * Maps a triangle type and an id to a starting radius multiplier by table lookup. Type 3 uses a
 * spire table, type 4 a stepped mountain table, and any other type gives 0. Every value comes from
 * the private fields as they are initialized; no method here changes them, so repeated calls with
 * the same arguments return the same result. Ids not named in a table's cases, including negative
 * ones, fall back to the ground radius of 1.0.
 */
namespace TellaNo
{
    class MonumentTri
    {
        /// <summary>
        /// Spire radii: ground is the fallback for unlisted ids, wall covers the long list of ids,
        /// and the two tower values are kept for the top ids 252 to 255.
        /// </summary>
        private float spireGround= 1.0f;
        private float spireWall = 1.05f;
        private float spireTower1 = 1.25f;
        private float spireTower2 = 1.75f;

        /// <summary>
        /// Mountain tier k gives mountainBase + mountainIncrement * k, so tiers 0 to 5 give 1.0,
        /// 1.05, 1.10, 1.15, 1.20 and 1.25, up to float rounding.
        /// </summary>
        private float mountainBase = 1.0f;
        private float mountainIncrement = 0.05f;

        /// <summary>
        /// Nothing to set up: all state comes from the field initializers above.
        /// </summary>
        public MonumentTri()
        {

        }

        /// <summary>
        /// Chooses the table from triType, then looks up id in it; for example getRadius(3, 255)
        /// returns 1.75 and getRadius(4, 255) returns 1.25.
        /// </summary>
        public float getRadius(int triType,int id)
        {

            if (triType == 3)
            {
                return getRadiusForMonument(id);
            }else if (triType == 4)
            {
                return getRadiusForMountain(id);
            }
            // Any other triType yields 0, which is below every value either table can return,
            // since both tables bottom out at 1.0.
            return 0.0f;
        }

        /// <summary>
        /// Returns one of four spire radii, checked case by case: the wall list, 252 to 254, 255,
        /// or the default.
        /// </summary>
        private float getRadiusForMonument(int id)
        {
            float startRadius=0.0f;

            switch (id)
            {
                // These ids get spireWall (1.05); the mountain table's lowest tier lists the same
                // ids plus 56, so for these ids the monument radius is 0.05 above the mountain
                // one.
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 7:
                case 8:
                case 10:
                case 11:
                case 12:
                case 14:
                case 16:
                case 17:
                case 19:
                case 20:
                case 21:
                case 23:
                case 28:
                case 32:
                case 34:
                case 35:
                case 40:
                case 42:
                case 43:
                case 46:
                case 48:
                case 58:
                case 64:
                case 65:
                case 67:
                case 68:
                case 69:
                case 71:
                case 76:
                case 80:
                case 81:
                case 83:
                case 84:
                case 85:
                case 86:
                case 87:
                case 89:
                case 90:
                case 91:
                case 92:
                case 93:
                case 101:
                case 102:
                case 103:
                case 105:
                case 106:
                case 107:
                case 109:
                case 112:
                case 117:
                case 128:
                case 130:
                case 131:
                case 136:
                case 138:
                case 139:
                case 142:
                case 149:
                case 150:
                case 151:
                case 153:
                case 154:
                case 155:
                case 157:
                case 160:
                case 162:
                case 163:
                case 165:
                case 166:
                case 167:
                case 168:
                case 169:
                case 170:
                case 171:
                case 173:
                case 174:
                case 181:
                case 186:
                case 192:
                case 213:
                case 234:
                    startRadius=spireWall;
                    break;
                // Ids 252 to 254 get the first tower radius, 1.25.
                case 252:
                case 253:
                case 254:
                    startRadius = spireTower1;
                    break;
                // Only id 255 reaches the tallest radius, 1.75.
                case 255:
                    startRadius = spireTower2;
                    break;
                // Every id not listed above, including negatives and values past 255, gets
                // spireGround (1.0).
                default:
                    startRadius = spireGround;
                    break;
            }
            return startRadius;
        }

        /// <summary>
        /// Returns mountainBase plus a whole number of increments, with the tier chosen by which
        /// case list holds the id; for example id 100 sits in tier 1, so the result is 1.0 + 0.05 *
        /// 1 = 1.05.
        /// </summary>
        private float getRadiusForMountain(int id)
        {
            float startRadius = 0.0f;

            switch (id)
            {
                // Tier 0 adds nothing, so these ids get exactly mountainBase (1.0).
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 7:
                case 8:
                case 10:
                case 11:
                case 12:
                case 14:
                case 16:
                case 17:
                case 19:
                case 20:
                case 21:
                case 23:
                case 28:
                case 32:
                case 34:
                case 35:
                case 40:
                case 42:
                case 43:
                case 46:
                case 48:
                case 56:
                case 58:
                case 64:
                case 65:
                case 67:
                case 68:
                case 69:
                case 71:
                case 76:
                case 80:
                case 81:
                case 83:
                case 84:
                case 85:
                case 86:
                case 87:
                case 89:
                case 90:
                case 91:
                case 92:
                case 93:
                case 101:
                case 102:
                case 103:
                case 105:
                case 106:
                case 107:
                case 109:
                case 112:
                case 117:
                case 128:
                case 130:
                case 131:
                case 136:
                case 138:
                case 139:
                case 142:
                case 149:
                case 150:
                case 151:
                case 153:
                case 154:
                case 155:
                case 157:
                case 160:
                case 162:
                case 163:
                case 165:
                case 166:
                case 167:
                case 168:
                case 169:
                case 170:
                case 171:
                case 173:
                case 174:
                case 181:
                case 186:
                case 192:
                case 213:
                case 234:
                    startRadius = mountainBase+mountainIncrement*0;
                    break;
                // Tier 1 ids get 1.0 + 0.05 = 1.05.
                case 6:
                case 9:
                case 13:
                case 15:
                case 18:
                case 22:
                case 29:
                case 30:
                case 31:
                case 33:
                case 41:
                case 44:
                case 45:
                case 47:
                case 49:
                case 50:
                case 51:
                case 57:
                case 59:
                case 66:
                case 70:
                case 77:
                case 78:
                case 79:
                case 82:
                case 88:
                case 94:
                case 95:
                case 100:
                case 104:
                case 108:
                case 110:
                case 111:
                case 113:
                case 114:
                case 115:
                case 116:
                case 118:
                case 119:
                case 129:
                case 137:
                case 140:
                case 141:
                case 143:
                case 148:
                case 152:
                case 156:
                case 158:
                case 159:
                case 161:
                case 164:
                case 172:
                case 175:
                case 180:
                case 182:
                case 183:
                case 184:
                case 185:
                case 187:
                case 193:
                case 194:
                case 195:
                case 212:
                case 214:
                case 215:
                case 232:
                case 233:
                case 235:
                    startRadius = mountainBase+mountainIncrement*1;
                    break;
                // Tier 2 ids get 1.0 + 0.05 * 2, about 1.10 in float.
                case 24:
                case 25:
                case 27:
                case 36:
                case 38:
                case 39:
                case 52:
                case 54:
                case 60:
                case 61:
                case 62:
                case 63:
                case 72:
                case 73:
                case 75:
                case 97:
                case 98:
                case 99:
                case 120:
                case 121:
                case 124:
                case 125:
                case 126:
                case 127:
                case 132:
                case 134:
                case 135:
                case 145:
                case 146:
                case 147:
                case 177:
                case 178:
                case 188:
                case 189:
                case 190:
                case 191:
                case 196:
                case 200:
                case 204:
                case 206:
                case 207:
                case 209:
                case 217:
                case 220:
                case 221:
                case 223:
                case 226:
                case 230:
                case 237:
                case 238:
                case 239:
                    startRadius = mountainBase+mountainIncrement*2;
                    break;
                // Tier 3 ids get about 1.15.
                case 26:
                case 37:
                case 53:
                case 55:
                case 74:
                case 96:
                case 122:
                case 123:
                case 133:
                case 144:
                case 176:
                case 179:
                case 197:
                case 198:
                case 199:
                case 201:
                case 202:
                case 203:
                case 205:
                case 208:
                case 210:
                case 211:
                case 216:
                case 218:
                case 219:
                case 222:
                case 224:
                case 225:
                case 227:
                case 228:
                case 229:
                case 231:
                case 236:
                    startRadius = mountainBase + mountainIncrement * 3;
                    break;
                // Tier 4, about 1.20, covers 240 to 254; 252 to 254 are also tower ids in the
                // monument table, where they get 1.25 instead.
                case 240:
                case 241:
                case 242:
                case 243:
                case 244:
                case 245:
                case 246:
                case 247:
                case 248:
                case 249:
                case 250:
                case 251:
                case 252:
                case 253:
                case 254:
                    startRadius = mountainBase + mountainIncrement * 4;
                    break;
                // Only 255 reaches the top tier, 1.0 + 0.05 * 5 = 1.25, which is still below the
                // monument's 1.75 for the same id.
                case 255:
                    startRadius = mountainBase + mountainIncrement * 5;
                    break;
                // The fallback reads spireGround rather than mountainBase; both hold 1.0, so
                // unlisted ids match tier 0 only while those two fields stay equal.
                default:
                    startRadius = spireGround;
                    break;
            }
            return startRadius;
        }
    }
}
