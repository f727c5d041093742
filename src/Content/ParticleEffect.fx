// Blank placeholder for the particle effect (point sprites): the stand-in loads it and renders nothing.
