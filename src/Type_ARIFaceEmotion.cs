/// <summary>
/// Face expressions for ARI. The value none comes first, so a new field or
/// default(Type_ARIFaceEmotion) holds it. Blank lines group related faces: surprised and angry
/// variants, cat eyes, credit and loading frames, crying, password and circular eyes, symbols, dash
/// eyes, blinks and closed eyes. Values are numbered by position, so inserting one in the middle
/// shifts every later number that Unity has serialized.
/// </summary>
public enum Type_ARIFaceEmotion
{
    none,
    standard,
    happy,
    veryHappy,
    stupidEyesHappy,
    catMouth,
    catFunnyMouth,
    happyLongEyes,
    roboticHappy,
    lineMouth,
    inclinedMouth1,
    inclinedMouth,
    sad,
    sadLongEyes,
    roboticSad,
    taboo,
    blinkSmile,
    learning,
    disagree,
    iDidntKnow,
    iDidntKnowBigLip,
    puzzled,
    attention,
    smoking,
    tryNotToLaugh,
    tinyMouth,
    tinyOpenMouth,
    bigOpenMouth,
    biggestOpenMouth,
    smell,
    options,
    communicationOff,
    communicationOff2,
    communicationOff3,

    askForSilence,
    chuuu,
    surprissed,
    surprissedLineMouth,
    surprissedOpenMouth,
    surprissedBigOpenMouth,
    surprissedInclinedMouth,
    surprissedSad,
    speaking,
    angry,
    angryMouth,
    angryBooo,
    angryKeepingControl,

    catEyes,
    catEyesMouth,
    catEyesBigMouth,
    catEyesSecret,

    creditEyes,
    loading1,
    loading2,
    loading3,
    loading4,

    cry,
    cryMouthPoint,
    cryNoMouth,
    cryMouth,

    passwordEyes,
    passwordEyesMouth,
    tinyCircularEyes,
    tinyCircularEyesMouth,
    X,
    XX,

    simbolExclamation,
    simbolInterrotation,
    simbolCredit,
    simbolProbability,
    embarrassOfYou,

    dashEyes,
    dashEyesDotMouth,
    dashEyesCommaMouth,
    dashEyesOMouth,
    taboodashEyes,
    dashEyesLineMouth,

    blinkCircularEye,
    blinkCatEye,

    closedEyes,
    closedEyesMouth
}
