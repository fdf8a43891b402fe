/*
 * Holds the game's settings in one mutable object: display size and mode, sound levels, player
 * count, a vehicle choice for each of four player slots, match length and score limit, and caps on
 * cities, monuments and mountains. Each private field has a matching public property that reads or
 * writes it directly, and the constructor fills every field with a default.
 */
namespace TellaNo
{
    public class Options
    {
        private int resolutionWidth;
        private int resolutionHeight;
        private bool fullscreen;
        private int soundEffectVolume;
        private int musicVolume;
        private int numberOfPlayers;
        /// <summary>
        /// Four vehicle slots are kept whatever NumberOfPlayers is, so with the default single
        /// player, slots two to four still hold values.
        /// </summary>
        private int p1vehicleChoice;
        private int p2vehicleChoice;
        private int p3vehicleChoice;
        private int p4vehicleChoice;
        private int gameDuration;
        private int scoreLimit;
        private int maxCities;
        private int maxMonuments;
        private int maxMountains;

        public int ResolutionWidth
        {
            get { return resolutionWidth; }
            set { resolutionWidth = value; }
        }

        public int ResolutionHeight
        {
            get { return resolutionHeight; }
            set { resolutionHeight = value; }
        }

        public bool Fullscreen
        {
            get { return fullscreen; }
            set { fullscreen = value; }
        }

        /// <summary>
        /// Setters store any int as given, so nothing keeps volumes within the 0 to 100 the
        /// constructor starts from, or keeps counts positive.
        /// </summary>
        public int SoundEffectVolume
        {
            get { return soundEffectVolume; }
            set { soundEffectVolume = value; }
        }

        public int MusicVolume
        {
            get { return musicVolume; }
            set { musicVolume = value; }
        }

        public int NumberOfPlayers
        {
            get { return numberOfPlayers; }
            set { numberOfPlayers = value; }
        }

        public int P1VehicleChoice
        {
            get { return p1vehicleChoice; }
            set { p1vehicleChoice = value; }
        }

        public int P2VehicleChoice
        {
            get { return p2vehicleChoice; }
            set { p2vehicleChoice = value; }
        }

        public int P3VehicleChoice
        {
            get { return p3vehicleChoice; }
            set { p3vehicleChoice = value; }
        }

        public int P4VehicleChoice
        {
            get { return p4vehicleChoice; }
            set { p4vehicleChoice = value; }
        }
         
        public int GameDuration
        {
            get { return gameDuration; }
            set { gameDuration = value; }
        }

        public int ScoreLimit
        {
            get { return scoreLimit; }
            set { scoreLimit = value; }
        }

        public int MaxCities
        {
            get { return maxCities; }
            set { maxCities = value; }
        }

        public int MaxMonuments
        {
            get { return maxMonuments; }
            set { maxMonuments = value; }
        }

        public int MaxMountains
        {
            get { return maxMountains; }
            set { maxMountains = value; }
        }

        /// <summary>
        /// Fields are assigned directly rather than through the properties; because the setters add
        /// no logic, the outcome is the same either way.
        /// </summary>
        public Options()
        {
            // The default 1280 by 720 size has a 16:9 ratio, since 1280 / 16 = 80 and 720 / 9 =
            // 80.
            resolutionWidth = 1280;
            resolutionHeight = 720;
            fullscreen = true;
            soundEffectVolume = 100;
            musicVolume = 100;
            numberOfPlayers = 1;
            p1vehicleChoice = 0;
            p2vehicleChoice = 0;
            p3vehicleChoice = 0;
            p4vehicleChoice = 0;
            gameDuration = 300;
            scoreLimit = 25;
            // The three map caps all start at 1; as plain ints they also accept zero or negative
            // values through their setters.
            maxCities = 1;
            maxMonuments = 1;
            maxMountains = 1;
        }
    }
}
